/*
 * Broadcasts change notifications inside the program. A caller invokes one of the Alarm methods,
 * which synchronously raises the matching parameterless event. For most kinds it then raises
 * TablicaChanged with a fixed table name, so one subscriber can follow many kinds.
 * RadniNalogChanged, RacunChanged and PonudaChanged instead carry an id and status values, and
 * NewError carries a message string. Separately, Start launches a background thread that raises
 * Tick after each TimeOut-millisecond sleep until the process exits, and subscribers attach either
 * with += on the public events or through the AddEvent/RemoveEvent pairs, which do the same thing.
 */
namespace ELVIVEX
{
	using System;
using System.Threading;
	
	
	/// <summary>
	/// Holds no state besides the delegates behind its events and the TimeOut interval. The Alarm
	/// methods invoke handlers synchronously on whatever thread calls them, while Tick handlers run
	/// on the thread that Start creates, so a subscriber to both kinds may be entered from two
	/// threads.
	/// </summary>
	public class Alarm
	{
		
		/// <summary>
		/// Raised only by the loop in DoIt, never by an Alarm method, and so only after Start has
		/// been called.
		/// </summary>
		public event AlarmEventHandler Tick;
		
		/// <summary>
		/// This event and the six declared after it, through SistemskeDatotekeChanged, are raised
		/// by Alarm methods that do not follow up with TablicaChanged. They also have no
		/// AddEvent/RemoveEvent pair, so subscribers attach with += directly.
		/// </summary>
		public event AlarmTableChangedEventHandler RadniNaloziChanged;
		
		public event AlarmTableChangedEventHandler AktivniRadniNaloziChanged;
		
		public event AlarmTableChangedEventHandler PostavkeChanged;
		
		public event AlarmTableChangedEventHandler RacuniChanged;
		
		public event AlarmTableChangedEventHandler PonudeChanged;
		
		public event AlarmTableChangedEventHandler StanjeSkladistaChanged;
		
		public event AlarmTableChangedEventHandler SistemskeDatotekeChanged;
		
		/// <summary>
		/// Has an AddEvent/RemoveEvent pair, but AlarmJezik raises only this event, so a
		/// TablicaChanged subscriber is not told about this change.
		/// </summary>
		public event AlarmTableChangedEventHandler JezikChanged;
		
		/// <summary>
		/// Every event declared from here through SmjeneChanged has an AddEvent/RemoveEvent pair,
		/// and its Alarm method raises it and then TablicaChanged with a fixed table name.
		/// </summary>
		public event AlarmTableChangedEventHandler ValuteChanged;
		
		public event AlarmTableChangedEventHandler LokacijeChanged;
		
		public event AlarmTableChangedEventHandler GrupeAdresaraChanged;
		
		public event AlarmTableChangedEventHandler GrupeIzvjestajaChanged;
		
		public event AlarmTableChangedEventHandler GrupePredlozakaIzvjestajaChanged;
		
		public event AlarmTableChangedEventHandler GrupePravilaIspisaChanged;
		
		public event AlarmTableChangedEventHandler GrupeRazlogaRazlikeMaterijalaChanged;
		
		public event AlarmTableChangedEventHandler AdresarChanged;
		
		public event AlarmTableChangedEventHandler ProizvodiChanged;
		
		public event AlarmTableChangedEventHandler ObradeChanged;
		
		public event AlarmTableChangedEventHandler GrupeMaterijalaChanged;
		
		public event AlarmTableChangedEventHandler GrupeProizvodaChanged;
		
		public event AlarmTableChangedEventHandler MaterijaliChanged;
		
		public event AlarmTableChangedEventHandler NacinDostaveChanged;
		
		public event AlarmTableChangedEventHandler NacinPlacanjaChanged;
		
		public event AlarmTableChangedEventHandler NacinIsporukeChanged;
		
		public event AlarmTableChangedEventHandler RadniciChanged;
		
		public event AlarmTableChangedEventHandler OdjeliChanged;
		
		public event AlarmTableChangedEventHandler RadnaMjestaChanged;
		
		public event AlarmTableChangedEventHandler GrupeSkladistaChanged;
		
		public event AlarmTableChangedEventHandler GrupeSatnicaChanged;
		
		public event AlarmTableChangedEventHandler GrupeObradaChanged;
		
		public event AlarmTableChangedEventHandler GrupeSpremljenihRadnihNalogaChanged;
		
		public event AlarmTableChangedEventHandler GrupeSpremljenihPostupakaProizvodnjeChanged;
		
		public event AlarmTableChangedEventHandler SkladistaChanged;
		
		public event AlarmTableChangedEventHandler SvojstvaChanged;
		
		public event AlarmTableChangedEventHandler PorezneStopeChanged;
		
		public event AlarmTableChangedEventHandler TipoviDatotekaChanged;
		
		public event AlarmTableChangedEventHandler JediniceMjereChanged;
		
		public event AlarmTableChangedEventHandler DjelatniciChanged;
		
		public event AlarmTableChangedEventHandler PredlosciChanged;
		
		public event AlarmTableChangedEventHandler IzvjestajiChanged;
		
		public event AlarmTableChangedEventHandler PravilaIspisaChanged;
		
		public event AlarmTableChangedEventHandler PredlosciIzvjestajaChanged;
		
		public event AlarmTableChangedEventHandler SmjeneChanged;
		
		/// <summary>
		/// Handlers receive the id and kako strings exactly as passed to AlarmRadniNalog; no
		/// TablicaChanged follows.
		/// </summary>
		public event AlarmRadniNalogEventHandler RadniNalogChanged;
		
		/// <summary>
		/// Carries the id, poslovnica and StatusRacuna given to AlarmRacun; AlarmRacuni raises the
		/// separate parameterless RacuniChanged instead.
		/// </summary>
		public event AlarmRacunEventHandler RacunChanged;
		
		/// <summary>
		/// Carries the id and StatusPonude given to AlarmPonuda, again without a following
		/// TablicaChanged.
		/// </summary>
		public event AlarmPonudaEventHandler PonudaChanged;
		
		/// <summary>
		/// Catch-all notification whose string is the table name hard-coded in the Alarm method
		/// that raised it, such as "valute" from AlarmValute, so a handler can switch on the name
		/// instead of subscribing to each table event.
		/// </summary>
		public event AlarmTablicaEventHandler TablicaChanged;
		
		/// <summary>
		/// Raised only through AlarmError, with the message string passed unchanged.
		/// </summary>
		public event AlarmErrorEventHandler NewError;
		
		/// <summary>
		/// Milliseconds passed to Thread.Sleep between ticks. The sleep starts after the previous
		/// Tick handlers return, so with 600 and a handler taking 100 ms, ticks come about 700 ms
		/// apart. DoIt reads the field on every pass, so a new value applies from the next sleep; 0
		/// makes ticks run back to back, -1 blocks the loop forever, and anything below -1 makes
		/// Thread.Sleep throw ArgumentOutOfRangeException on the tick thread.
		/// </summary>
		public int TimeOut = 600; //how often to tick
		
		/// <summary>
		/// Each call creates and starts another tick thread, so calling it twice makes Tick fire
		/// from two loops at once, roughly doubling its rate. Nothing in this class stops a running
		/// loop.
		/// </summary>
		internal void Start()
		{
			// ParameterizedThreadStart is needed because DoIt takes an object parameter.
			Thread nit = new Thread(new ParameterizedThreadStart(DoIt));
			// A background thread does not keep the process alive, so the endless loop in DoIt
			// ends when the application's foreground threads finish.
			nit.IsBackground = true;
			nit.Start();
		}
		
		/// <summary>
		/// Takes an object only to fit ParameterizedThreadStart; Start passes no argument, so it
		/// arrives as null.
		/// </summary>
		internal void DoIt(Object o)
		{
			// A new thread does not take the CurrentUICulture of the thread that called Start, so
			// it is set here once and Tick handlers that load localized resources use
			// SQL.userUICulture. Later changes to that value do not reach this thread.
			System.Threading.Thread.CurrentThread.CurrentUICulture = SQL.userUICulture;
			while (true)
			{
				// Sleeping before raising means the first Tick arrives TimeOut milliseconds after
				// Start, not immediately.
				Thread.Sleep(TimeOut);
				// Exceptions from Tick handlers are not caught here; one that escapes is unhandled
				// on this thread, which under the default .NET policy terminates the process.
				if (Tick != null)
					Tick();
			}
		}
		
		/// <summary>
		/// Raises only JezikChanged, without TablicaChanged.
		/// </summary>
		public void AlarmJezik()
		{
			if (JezikChanged != null)
				JezikChanged();			
		}
		
		/// <summary>
		/// Pattern shared by most Alarm methods below: the specific event first, then
		/// TablicaChanged. Both run synchronously on the caller's thread, so with one handler on
		/// each event this call returns only after the ValuteChanged handler and then the
		/// TablicaChanged handler receiving "valute" have finished. An exception from the first
		/// handler stops the second from running.
		/// </summary>
		public void AlarmValute()
		{
			if (ValuteChanged != null)
				ValuteChanged();	
			// This string is what TablicaChanged handlers compare against, so changing it here
			// changes what those handlers see.
			AlarmTablica("valute");
		}
		
		public void AlarmLokacije()
		{
			if (LokacijeChanged != null)
				LokacijeChanged();	
			AlarmTablica("lokacije");
		}
		
		public void AlarmGrupeAdresara()
		{
			if (GrupeAdresaraChanged != null)
				GrupeAdresaraChanged();	
			AlarmTablica("grupe_adresara");
		}
		
		public void AlarmGrupeIzvjestaja()
		{
			if (GrupeIzvjestajaChanged != null)
				GrupeIzvjestajaChanged();	
			AlarmTablica("grupe_izvjestaja");
		}
		
		public void AlarmGrupePredlozakaIzvjestaja()
		{
			if (GrupePredlozakaIzvjestajaChanged != null)
				GrupePredlozakaIzvjestajaChanged();	
			AlarmTablica("grupe_predlozaka_izvjestaja");
		}
		
		public void AlarmGrupePravilaIspisa()
		{
			if (GrupePravilaIspisaChanged != null)
				GrupePravilaIspisaChanged();	
			AlarmTablica("grupe_pravila_ispisa");
		}
		
		public void AlarmGrupeRazlogaRazlikeMaterijala()
		{
			if (GrupeRazlogaRazlikeMaterijalaChanged != null)
				GrupeRazlogaRazlikeMaterijalaChanged();	
			AlarmTablica("grupe_razloga_razlike_materijala");
		}
		
		public void AlarmProizvodi()
		{
			if (ProizvodiChanged != null)
				ProizvodiChanged();	
			AlarmTablica("proizvodi");
		}
		
		public void AlarmAdresar()
		{
			if (AdresarChanged != null)
				AdresarChanged();	
			AlarmTablica("adresar");
		}

		/// <summary>
		/// Raises only PostavkeChanged; there is no TablicaChanged and no AddEvent pair for it.
		/// </summary>
		public void AlarmPostavke()
		{
			if (PostavkeChanged != null)
				PostavkeChanged();
		}

		public void AlarmObrade()
		{
			if (ObradeChanged != null)
				ObradeChanged();	
			AlarmTablica("obrade");
		}
		
		public void AlarmGrupeMaterijala()
		{
			if (GrupeMaterijalaChanged != null)
				GrupeMaterijalaChanged();	
			AlarmTablica("grupe_materijala");
		}
		
		public void AlarmGrupeProizvoda()
		{
			if (GrupeProizvodaChanged != null)
				GrupeProizvodaChanged();	
			AlarmTablica("grupe_proizvoda");
		}
		
		public void AlarmMaterijali()
		{
			if (MaterijaliChanged != null)
				MaterijaliChanged();	
			AlarmTablica("materijali");
		}
		
		public void AlarmNacinDostave()
		{
			if (NacinDostaveChanged != null)
				NacinDostaveChanged();	
			AlarmTablica("nacin_dostave");
		}
		
		public void AlarmNacinPlacanja()
		{
			if (NacinPlacanjaChanged != null)
				NacinPlacanjaChanged();	
			AlarmTablica("nacin_placanja");
		}
		
		public void AlarmNacinIsporuke()
		{
			if (NacinIsporukeChanged != null)
				NacinIsporukeChanged();	
			AlarmTablica("nacin_isporuke");
		}
		
		public void AlarmRadnici()
		{
			if (RadniciChanged != null)
				RadniciChanged();	
			AlarmTablica("radnici");
		}
		
		public void AlarmOdjeli()
		{
			if (OdjeliChanged != null)
				OdjeliChanged();	
			AlarmTablica("odjeli");
		}
		
		public void AlarmRadnaMjesta()
		{
			if (RadnaMjestaChanged != null)
				RadnaMjestaChanged();	
			AlarmTablica("radna_mjesta");
		}
		
		/// <summary>
		/// This method and AlarmAktivniRadniNalozi raise only their own event, without
		/// TablicaChanged.
		/// </summary>
		public void AlarmRadniNalozi()
		{
			if (RadniNaloziChanged != null)
				RadniNaloziChanged();	
		}
		
		public void AlarmAktivniRadniNalozi()
		{
			if (AktivniRadniNaloziChanged != null)
				AktivniRadniNaloziChanged();	
		}
		
		public void AlarmGrupeSkladista()
		{
			if (GrupeSkladistaChanged != null)
				GrupeSkladistaChanged();	
			AlarmTablica("grupe_skladista");
		}
		
		public void AlarmGrupeSatnica()
		{
			if (GrupeSatnicaChanged != null)
				GrupeSatnicaChanged();	
			AlarmTablica("grupe_satnica");
		}
		
		public void AlarmGrupeObrada()
		{
			if (GrupeObradaChanged != null)
				GrupeObradaChanged();	
			AlarmTablica("grupe_obrada");
		}
		
		public void AlarmGrupeSpremljenihRadnihNaloga()
		{
			if (GrupeSpremljenihRadnihNalogaChanged != null)
				GrupeSpremljenihRadnihNalogaChanged();	
			AlarmTablica("grupe_spremljenih_radnih_naloga");
		}
		
		public void AlarmGrupeSpremljenihPostupakaProizvodnje()
		{
			if (GrupeSpremljenihPostupakaProizvodnjeChanged != null)
				GrupeSpremljenihPostupakaProizvodnjeChanged();	
			AlarmTablica("grupe_spremljenih_postupaka_proizvodnje");
		}
		
		public void AlarmSkladista()
		{
			if (SkladistaChanged != null)
				SkladistaChanged();	
			AlarmTablica("skladista");
		}
		
		public void AlarmSvojstva()
		{
			if (SvojstvaChanged != null)
				SvojstvaChanged();	
			AlarmTablica("svojstva");
		}
		
		public void AlarmPorezneStope()
		{
			if (PorezneStopeChanged != null)
				PorezneStopeChanged();	
			AlarmTablica("porezne_stope");
		}
		
		/// <summary>
		/// Sends "tip_datoteke", which does not follow the event name, so a TablicaChanged handler
		/// must compare against this exact string.
		/// </summary>
		public void AlarmTipoviDatoteka()
		{
			if (TipoviDatotekaChanged != null)
				TipoviDatotekaChanged();	
			AlarmTablica("tip_datoteke");
		}
		
		public void AlarmJediniceMjere()
		{
			if (JediniceMjereChanged != null)
				JediniceMjereChanged();	
			AlarmTablica("jedinice_mjere");
		}
		
		public void AlarmPredlosci()
		{
			if (PredlosciChanged != null)
				PredlosciChanged();	
			AlarmTablica("predlosci");
		}
		
		public void AlarmIzvjestaji()
		{
			if (IzvjestajiChanged != null)
				IzvjestajiChanged();	
			AlarmTablica("izvjestaji");
		}
		
		public void AlarmPravilaIspisa()
		{
			if (PravilaIspisaChanged != null)
				PravilaIspisaChanged();	
			AlarmTablica("pravila_ispisa");
		}
		
		public void AlarmPredlosciIzvjestaja()
		{
			if (PredlosciIzvjestajaChanged != null)
				PredlosciIzvjestajaChanged();	
			AlarmTablica("predlosci_izvjestaja");
		}
		
		/// <summary>
		/// AlarmRacuni, AlarmPonude and AlarmStanjeSkladista raise only their own event; changes to
		/// a single record go through AlarmRacun and AlarmPonuda instead.
		/// </summary>
		public void AlarmRacuni()
		{
			if (RacuniChanged != null)
				RacuniChanged();	
		}
		
		public void AlarmPonude()
		{
			if (PonudeChanged != null)
				PonudeChanged();	
		}
		
		public void AlarmDjelatnici()
		{
			if (DjelatniciChanged != null)
				DjelatniciChanged();	
			AlarmTablica("djelatnici");
		}
		
		public void AlarmStanjeSkladista()
		{
			if (StanjeSkladistaChanged != null)
				StanjeSkladistaChanged();	
		}
		
		/// <summary>
		/// Forwards id and kako unchanged to RadniNalogChanged; with no subscribers the call does
		/// nothing.
		/// </summary>
		public void AlarmRadniNalog(string id, string kako)
		{
			if (RadniNalogChanged != null)
				RadniNalogChanged(id, kako);	
		}
		
		/// <summary>
		/// Passes the three values straight to RacunChanged; no TablicaChanged is raised.
		/// </summary>
		public void AlarmRacun(string id, string poslovnica, ELVIVEX.StatusRacuna stanje)
		{
			if (RacunChanged != null)
				RacunChanged(id, poslovnica, stanje);	
		}
		
		public void AlarmPonuda(string id, ELVIVEX.StatusPonude status)
		{
			if (PonudaChanged != null)
				PonudaChanged(id, status);	
		}
		
		/// <summary>
		/// Internal, so only code in this assembly can raise this notification, but outside code
		/// can still subscribe through AddEventSmjene. It raises SmjeneChanged and then
		/// TablicaChanged with "smjene".
		/// </summary>
		internal void AlarmSmjene()
		{
			if (SmjeneChanged != null)
				SmjeneChanged();
			AlarmTablica("smjene");
		}

		/// <summary>
		/// Internal and raises only SistemskeDatotekeChanged.
		/// </summary>
		internal void AlarmSistemskeDatoteke()
		{
			if (SistemskeDatotekeChanged != null)
				SistemskeDatotekeChanged();
		}

		/// <summary>
		/// Internal entry point for NewError; with no subscribers the message is dropped.
		/// </summary>
		internal void AlarmError(string ex)
		{
			if (NewError != null)
				NewError(ex);	
		}

		/// <summary>
		/// Called by most Alarm methods after their specific event. Code in this assembly can also
		/// call it alone to raise only the generic notification, and koja is forwarded unchanged,
		/// including null.
		/// </summary>
		internal void AlarmTablica(string koja)
		{
			if (TablicaChanged != null)
				TablicaChanged(koja);	
		}

		/// <summary>
		/// Its signature matches every AddEvent and RemoveEvent method below, so any of them can be
		/// held in a variable of this type and chosen at run time.
		/// </summary>
		public delegate void HandleTableChangeEventHandler(AlarmTableChangedEventHandler eventHandler);
		/// <summary>
		/// These delegates are nested in Alarm, so code outside the class refers to them as
		/// Alarm.AlarmEventHandler and so on.
		/// </summary>
		public delegate void AlarmEventHandler();
		/// <summary>
		/// Parameterless, so table events tell handlers only that something changed, with no
		/// details of the change.
		/// </summary>
		public delegate void AlarmTableChangedEventHandler();
		public delegate void AlarmRadniNalogEventHandler(string id, string kako);
		public delegate void AlarmRacunEventHandler(string id, string poslovnica, ELVIVEX.StatusRacuna stanje);
		public delegate void AlarmPonudaEventHandler(string id, ELVIVEX.StatusPonude stanje);
		public delegate void AlarmTablicaEventHandler(string tablica);
		public delegate void AlarmErrorEventHandler(string ex);

		#region TableAlarm
		/// <summary>
		/// Each Add method does the same as += on the public event, so adding one handler twice
		/// makes it run twice per raise.
		/// </summary>
		public void AddEventJezik(AlarmTableChangedEventHandler eventHandler)
		{
			this.JezikChanged += eventHandler;
		}

		/// <summary>
		/// Each Remove method drops the most recently added copy of the handler, once; removing a
		/// handler that was never added leaves the event unchanged.
		/// </summary>
		public void RemoveEventJezik(AlarmTableChangedEventHandler eventHandler)
		{
			this.JezikChanged -= eventHandler;
		}

		public void AddEventValute(AlarmTableChangedEventHandler eventHandler)
		{
			this.ValuteChanged += eventHandler;
		}

		public void RemoveEventValute(AlarmTableChangedEventHandler eventHandler)
		{
			this.ValuteChanged -= eventHandler;
		}

		public void AddEventLokacije(AlarmTableChangedEventHandler eventHandler)
		{
			this.LokacijeChanged += eventHandler;
		}

		public void RemoveEventLokacije(AlarmTableChangedEventHandler eventHandler)
		{
			this.LokacijeChanged -= eventHandler;
		}

		public void AddEventGrupeAdresara(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeAdresaraChanged += eventHandler;
		}

		public void RemoveEventGrupeAdresara(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeAdresaraChanged -= eventHandler;
		}

		public void AddEventGrupeIzvjestaja(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeIzvjestajaChanged += eventHandler;
		}

		public void RemoveEventGrupeIzvjestaja(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeIzvjestajaChanged -= eventHandler;
		}

		public void AddEventGrupePredlozakaIzvjestaja(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupePredlozakaIzvjestajaChanged += eventHandler;
		}

		public void RemoveEventGrupePredlozakaIzvjestaja(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupePredlozakaIzvjestajaChanged -= eventHandler;
		}

		public void AddEventGrupePravilaIspisa(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupePravilaIspisaChanged += eventHandler;
		}

		public void RemoveEventGrupePravilaIspisa(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupePravilaIspisaChanged -= eventHandler;
		}

		public void AddEventGrupeRazlogaRazlikeMaterijala(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeRazlogaRazlikeMaterijalaChanged += eventHandler;
		}

		public void RemoveEventGrupeRazlogaRazlikeMaterijala(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeRazlogaRazlikeMaterijalaChanged -= eventHandler;
		}

		public void AddEventAdresar(AlarmTableChangedEventHandler eventHandler)
		{
			this.AdresarChanged += eventHandler;
		}

		public void RemoveEventAdresar(AlarmTableChangedEventHandler eventHandler)
		{
			this.AdresarChanged -= eventHandler;
		}

		public void AddEventProizvodi(AlarmTableChangedEventHandler eventHandler)
		{
			this.ProizvodiChanged += eventHandler;
		}

		public void RemoveEventProizvodi(AlarmTableChangedEventHandler eventHandler)
		{
			this.ProizvodiChanged -= eventHandler;
		}

		public void AddEventObrade(AlarmTableChangedEventHandler eventHandler)
		{
			this.ObradeChanged += eventHandler;
		}

		public void RemoveEventObrade(AlarmTableChangedEventHandler eventHandler)
		{
			this.ObradeChanged -= eventHandler;
		}

		public void AddEventGrupeMaterijala(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeMaterijalaChanged += eventHandler;
		}

		public void RemoveEventGrupeMaterijala(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeMaterijalaChanged -= eventHandler;
		}

		public void AddEventGrupeProizvoda(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeProizvodaChanged += eventHandler;
		}

		public void RemoveEventGrupeProizvoda(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeProizvodaChanged -= eventHandler;
		}

		public void AddEventMaterijali(AlarmTableChangedEventHandler eventHandler)
		{
			this.MaterijaliChanged += eventHandler;
		}

		public void RemoveEventMaterijali(AlarmTableChangedEventHandler eventHandler)
		{
			this.MaterijaliChanged -= eventHandler;
		}

		public void AddEventNacinDostave(AlarmTableChangedEventHandler eventHandler)
		{
			this.NacinDostaveChanged += eventHandler;
		}

		public void RemoveEventNacinDostave(AlarmTableChangedEventHandler eventHandler)
		{
			this.NacinDostaveChanged -= eventHandler;
		}

		public void AddEventNacinPlacanja(AlarmTableChangedEventHandler eventHandler)
		{
			this.NacinPlacanjaChanged += eventHandler;
		}

		public void RemoveEventNacinPlacanja(AlarmTableChangedEventHandler eventHandler)
		{
			this.NacinPlacanjaChanged -= eventHandler;
		}

		public void AddEventNacinIsporuke(AlarmTableChangedEventHandler eventHandler)
		{
			this.NacinIsporukeChanged += eventHandler;
		}

		public void RemoveEventNacinIsporuke(AlarmTableChangedEventHandler eventHandler)
		{
			this.NacinIsporukeChanged -= eventHandler;
		}

		public void AddEventRadnici(AlarmTableChangedEventHandler eventHandler)
		{
			this.RadniciChanged += eventHandler;
		}

		public void RemoveEventRadnici(AlarmTableChangedEventHandler eventHandler)
		{
			this.RadniciChanged -= eventHandler;
		}

		public void AddEventOdjeli(AlarmTableChangedEventHandler eventHandler)
		{
			this.OdjeliChanged += eventHandler;
		}

		public void RemoveEventOdjeli(AlarmTableChangedEventHandler eventHandler)
		{
			this.OdjeliChanged -= eventHandler;
		}

		public void AddEventRadnaMjesta(AlarmTableChangedEventHandler eventHandler)
		{
			this.RadnaMjestaChanged += eventHandler;
		}

		public void RemoveEventRadnaMjesta(AlarmTableChangedEventHandler eventHandler)
		{
			this.RadnaMjestaChanged -= eventHandler;
		}

		public void AddEventGrupeSkladista(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeSkladistaChanged += eventHandler;
		}

		public void RemoveEventGrupeSkladista(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeSkladistaChanged -= eventHandler;
		}

		public void AddEventGrupeSatnica(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeSatnicaChanged += eventHandler;
		}

		public void RemoveEventGrupeSatnica(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeSatnicaChanged -= eventHandler;
		}

		public void AddEventGrupeObrada(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeObradaChanged += eventHandler;
		}

		public void RemoveEventGrupeObrada(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeObradaChanged -= eventHandler;
		}

		public void AddEventGrupeSpremljenihRadnihNaloga(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeSpremljenihRadnihNalogaChanged += eventHandler;
		}

		public void RemoveEventGrupeSpremljenihRadnihNaloga(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeSpremljenihRadnihNalogaChanged -= eventHandler;
		}

		public void AddEventGrupeSpremljenihPostupakaProizvodnje(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeSpremljenihPostupakaProizvodnjeChanged += eventHandler;
		}

		public void RemoveEventGrupeSpremljenihPostupakaProizvodnje(AlarmTableChangedEventHandler eventHandler)
		{
			this.GrupeSpremljenihPostupakaProizvodnjeChanged -= eventHandler;
		}

		public void AddEventSkladista(AlarmTableChangedEventHandler eventHandler)
		{
			this.SkladistaChanged += eventHandler;
		}

		public void RemoveEventSkladista(AlarmTableChangedEventHandler eventHandler)
		{
			this.SkladistaChanged -= eventHandler;
		}

		public void AddEventSvojstva(AlarmTableChangedEventHandler eventHandler)
		{
			this.SvojstvaChanged += eventHandler;
		}

		public void RemoveEventSvojstva(AlarmTableChangedEventHandler eventHandler)
		{
			this.SvojstvaChanged -= eventHandler;
		}

		public void AddEventPorezneStope(AlarmTableChangedEventHandler eventHandler)
		{
			this.PorezneStopeChanged += eventHandler;
		}

		public void RemoveEventPorezneStope(AlarmTableChangedEventHandler eventHandler)
		{
			this.PorezneStopeChanged -= eventHandler;
		}

		public void AddEventTipoviDatoteka(AlarmTableChangedEventHandler eventHandler)
		{
			this.TipoviDatotekaChanged += eventHandler;
		}

		public void RemoveEventTipoviDatoteka(AlarmTableChangedEventHandler eventHandler)
		{
			this.TipoviDatotekaChanged -= eventHandler;
		}

		public void AddEventJediniceMjere(AlarmTableChangedEventHandler eventHandler)
		{
			this.JediniceMjereChanged += eventHandler;
		}

		public void RemoveEventJediniceMjere(AlarmTableChangedEventHandler eventHandler)
		{
			this.JediniceMjereChanged -= eventHandler;
		}

		public void AddEventDjelatnici(AlarmTableChangedEventHandler eventHandler)
		{
			this.DjelatniciChanged += eventHandler;
		}

		public void RemoveEventDjelatnici(AlarmTableChangedEventHandler eventHandler)
		{
			this.DjelatniciChanged -= eventHandler;
		}

		public void AddEventPredlosci(AlarmTableChangedEventHandler eventHandler)
		{
			this.PredlosciChanged += eventHandler;
		}

		public void RemoveEventPredlosci(AlarmTableChangedEventHandler eventHandler)
		{
			this.PredlosciChanged -= eventHandler;
		}

		public void AddEventIzvjestaji(AlarmTableChangedEventHandler eventHandler)
		{
			this.IzvjestajiChanged += eventHandler;
		}

		public void RemoveEventIzvjestaji(AlarmTableChangedEventHandler eventHandler)
		{
			this.IzvjestajiChanged -= eventHandler;
		}

		public void AddEventPravilaIspisa(AlarmTableChangedEventHandler eventHandler)
		{
			this.PravilaIspisaChanged += eventHandler;
		}

		public void RemoveEventPravilaIspisa(AlarmTableChangedEventHandler eventHandler)
		{
			this.PravilaIspisaChanged -= eventHandler;
		}

		public void AddEventPredlosciIzvjestaja(AlarmTableChangedEventHandler eventHandler)
		{
			this.PredlosciIzvjestajaChanged += eventHandler;
		}

		public void RemoveEventPredlosciIzvjestaja(AlarmTableChangedEventHandler eventHandler)
		{
			this.PredlosciIzvjestajaChanged -= eventHandler;
		}

		/// <summary>
		/// AlarmSmjene, which raises this event, is internal, so code outside the assembly can
		/// subscribe here but cannot raise it.
		/// </summary>
		public void AddEventSmjene(AlarmTableChangedEventHandler eventHandler)
		{
			this.SmjeneChanged += eventHandler;
		}

		public void RemoveEventSmjene(AlarmTableChangedEventHandler eventHandler)
		{
			this.SmjeneChanged -= eventHandler;
		}
		#endregion

	}
}
