/*
 * Drives a separate office process through the UNO bridge. A static probe checks once whether a
 * UNO bootstrap succeeds. Instance methods start the process, create or load a document, then
 * search, replace, print, save and close it. Start-up and document steps each run on a fresh
 * worker thread that reports through thread_state, with up to three attempts and a kill of
 * soffice.bin processes before the last one. Subclasses supply the document step by overriding
 * TryToCreateDocument or TryToLoadDocument and setting document. Most operations take the static
 * lock sync, which also guards the static timeout used for the worker wait.
 */
namespace OfficeSupport {
  using System;
  using System.Threading;
  using System.Diagnostics;

  using Prijevodi;
  using Properties;

  using uno;
  using unoidl.com.sun.star.beans;
  using unoidl.com.sun.star.frame;
  using unoidl.com.sun.star.lang;
  using unoidl.com.sun.star.uno;
  using unoidl.com.sun.star.util;
  using unoidl.com.sun.star.view;
  using unoidl.com.sun.star.text;

  internal class OpenOffice : IDisposable {

    #region const

    /// <summary>
    /// Passed as the Hidden load property when a subclass opens a file, so a loaded document starts
    /// without a visible window.
    /// </summary>
    protected bool sakriven = true;

    /// <summary>
    /// Seconds TryToRunFunction_Thread waits for one worker attempt: start_timeout while
    /// bootstrapping, print_timeout for the document step.
    /// </summary>
    private const int start_timeout = 30;
    private const int print_timeout = 10;
    private const int def_timeout = 20;
    /// <summary>
    /// Attempts per step; with 3, a bootstrap that keeps timing out waits at most 3 × 30 s = 90 s.
    /// </summary>
    private const int max_repeat_count = 3;

    #endregion

    #region Grupne varijable

    /// <summary>
    /// Static lock shared by every instance and subclass, so the methods that take it run one at a
    /// time across all instances; timeout is reassigned only while it is held.
    /// </summary>
    protected static Object sync = new Object();
    private static int timeout = print_timeout;
    /// <summary>
    /// Cache for OpenOfficeExists: provjerio_oo marks that the probe has run, open_office_exists
    /// holds its answer.
    /// </summary>
    private static bool open_office_exists = false;
    private static bool provjerio_oo = false;

    #endregion

    #region Varijable

    protected XComponentContext xLocalContext = null;
    protected XMultiServiceFactory xRemoteFactory = null;
    protected XComponentLoader aLoader = null;

    protected XComponent xComponent = null;
    protected XFrame xFrame = null;

    private int repeat_count = 0;

    /// <summary>
    /// Result of the last worker: 0 before it reports, 1 after bootstrap, 2 after a subclass
    /// document step, and negative codes for the step that failed (-1 no context, -2 no service
    /// manager, -10 exception); written with Interlocked because the worker thread sets it.
    /// </summary>
    protected int thread_state = 0;

    protected Object document = null;
    /// <summary>
    /// Progress callback set by subclasses; each call passes one argument, an object array holding
    /// a message text and an image.
    /// </summary>
    protected Delegate status = null;

    #endregion

    #region Javni metodi

    #region Provjera OpenOffice-a

    /// <summary>
    /// After the first call the cached answer is returned. The flag is set before probing, so a
    /// probe that throws leaves false cached for all later calls. A NoUse setting returns false
    /// without caching anything.
    /// </summary>
    internal static bool OpenOfficeExists(Delegate status) {

      // ne radi
      if(DokumentIspis.useOpenOffice == UseOfficeApplication.NoUse)
        return false;

      // vec provjeren
      if(provjerio_oo)
        return open_office_exists;

      provjerio_oo = true;

      try {
        if(status != null)
          status.DynamicInvoke(new object[] { new object[] { Resource.provjeraOO, Resources.search } });

        return (open_office_exists = PostojiOpenOffice());
      }
      catch {
        return false;
      }
    }

    /// <summary>
    /// Tries a full UNO bootstrap and reports only whether it produced a context; any exception
    /// counts as not found.
    /// </summary>
    private static bool PostojiOpenOffice() {

      XComponentContext xLocalContext = null;
      bool rezultat;

      try {
        xLocalContext = uno.util.Bootstrap.bootstrap();
        rezultat = xLocalContext != null;
      }
      catch {
        rezultat = false;
      }
      finally {
        xLocalContext = null;
      }

      return rezultat;

    }

    #endregion

    #region Pokretanje dokumenta

    /// <summary>
    /// Runs two steps under sync: bootstrap with a 30 s wait per attempt, then the subclass
    /// TryToCreateDocument with 10 s. The second step runs only if the first reported success, and
    /// each step gets its own three attempts.
    /// </summary>
    protected bool StvoriDokument() {
      WaitCallback wcb;

      lock(sync) {
        timeout = start_timeout;

        // prvo pokusava pokrenuti openoffice
        wcb = delegate(object o) { TryToStartBootstrap(); };

        if(TryToRunFunction(wcb)) {
          timeout = print_timeout;

          // sada pokusava otworiti dokument
          wcb = delegate(object o) { TryToCreateDocument(); };

          return TryToRunFunction(wcb);
        }
      }

      return false;
    }

    protected virtual void TryToCreateDocument() {
    }

    private bool TryToRunFunction(WaitCallback wcb) {

      // Reset once per step, so the 1 left by bootstrap cannot make the document step look
      // successful; it is not reset between attempts.
      Interlocked.Exchange(ref thread_state, 0);

      repeat_count = 0;

      while(repeat_count < max_repeat_count) {

        repeat_count++;

        TryToRunFunction_Thread(wcb);

        if(thread_state > 0)
          break;

        // With three attempts this fires after the second failure, killing running soffice.bin
        // processes so the third attempt starts a fresh one; errors while listing or killing them
        // are ignored.
        if(repeat_count == (max_repeat_count - 1)) {

          if(status != null)
            status.DynamicInvoke(new object[] { new object[] { Resource.restartOO, Resources.search } });

          try {
            Process[] procesi = Process.GetProcessesByName("soffice.bin");

            for(int i = 0; i < procesi.Length; i++) {
              procesi[i].Kill();
              procesi[i].Dispose();
            }
          }
          catch {
          }
        }

        // Reported after every failed attempt, including the last.
        if(status != null)
          status.DynamicInvoke(new object[] { new object[] { Resource.problemiOO, Resources.search } });
      }

      // Success means some worker set a positive state within its wait; after three misses
      // thread_state is still 0 or negative, so the result is false.
      return thread_state > 0 && repeat_count <= max_repeat_count;
    }

    /// <summary>
    /// Runs the step on a new thread whose UI culture is set to its formatting culture, then waits
    /// up to timeout seconds; Join returns after that wait whether or not the step has finished.
    /// </summary>
    private void TryToRunFunction_Thread(WaitCallback wcb) {

      Thread thread = new Thread(delegate() {

        Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

        wcb.Invoke(null);
      });

      thread.Start();
      thread.Join(timeout * 1000);
    }

    private void TryToStartBootstrap() {

      try {

        if(status != null)
          status.DynamicInvoke(new object[] { new object[] { Resource.startingOO, Resources.search } });

        // The context and its service manager are kept in fields for the document step that
        // follows.
        xLocalContext = uno.util.Bootstrap.bootstrap();

        if(xLocalContext == null) {
          Interlocked.Exchange(ref thread_state, -1);
          return;
        }

        xRemoteFactory = (XMultiServiceFactory)xLocalContext.getServiceManager();

        if(xRemoteFactory == null) {
          Interlocked.Exchange(ref thread_state, -2);
          return;
        }

        Interlocked.Exchange(ref thread_state, 1);
      }
      catch {
        Interlocked.Exchange(ref thread_state, -10);
      }
    }

    #endregion

    #region Ucitavanje dokumenta

    /// <summary>
    /// Same two-step sequence as StvoriDokument, except that the second step loads fajl.
    /// </summary>
    protected bool UcitajDokument(string fajl) {
      WaitCallback wcb;

      lock(sync) {
        timeout = start_timeout;

        wcb = delegate(object o) { TryToStartBootstrap(); };

        if(TryToRunFunction(wcb)) {

          int i = 0;

          // Waits up to 100 × 100 ms = 10 s for the factory field if it is still null, then
          // continues either way.
          if(xRemoteFactory == null)
            while(i < 100) {
              i++;
              Thread.Sleep(100);

              if(xRemoteFactory != null)
                break;
            }

          timeout = print_timeout;

          wcb = delegate(object o) { TryToLoadDocument(fajl); };

          return TryToRunFunction(wcb);
        }
      }

      return false;
    }

    protected virtual void TryToLoadDocument(string fajl) {
    }

    #endregion

    #region Metode za tekst

    /// <summary>
    /// Casts document to XSearchable and looks for a first match; any failure, including a null or
    /// unsearchable document, yields false.
    /// </summary>
    protected bool PostojiString(string str) {

      lock(sync) {

        try {
          XSearchable xSearch = (XSearchable)document;

          XSearchDescriptor xSearchDescript = xSearch.createSearchDescriptor();
          xSearchDescript.setSearchString(str);

          object zFound = xSearch.findFirst(xSearchDescript);

          if(zFound is XTextRange)
            return true;
        }
        catch {

        }
      }

      return false;
    }

    protected bool ZamijeniString(string stari, string novi) {

      lock(sync) {

        try {
          // Converts platform line breaks (\r\n on Windows) to a single \n before the text goes
          // into the document.
          novi = novi.Replace(Environment.NewLine, "\n");
          XReplaceable xReplace = (XReplaceable)document;
          XReplaceDescriptor xReplaceDescr = xReplace.createReplaceDescriptor();

          ((XSearchDescriptor)xReplaceDescr).setSearchString(stari);
          xReplaceDescr.setReplaceString(novi);
          // Every occurrence is replaced; the result is true even when nothing matched.
          xReplace.replaceAll((XSearchDescriptor)xReplaceDescr);
        }
        catch {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Unlike ZamijeniString, only the first match is replaced, and the result is true only when a
    /// match was found.
    /// </summary>
    protected bool ZamijeniJedanString(string stari, string novi) {

      lock(sync) {

        try {
          novi = novi.Replace(Environment.NewLine, "\n");
          XReplaceable xReplace = (XReplaceable)document;
          XSearchDescriptor xSearchDescript = xReplace.createSearchDescriptor();

          xSearchDescript.setSearchString(stari);
          object zFound = xReplace.findFirst(xSearchDescript);

          if(zFound is XTextRange) {
            ((XTextRange)zFound).setString(novi);
          }

          return zFound is XTextRange;
        }
        catch(System.Exception) {
        }
      }

      return false;
    }

    #endregion

    #region ispis

    protected bool IspisiDokument(short koliko, XPrintable xPrint) {

      lock(sync) {

        try {
          // Wait set to true makes print run synchronously; CopyCount takes koliko as a short.
          PropertyValue[] pOptions = new PropertyValue[2];

          pOptions[0] = new PropertyValue();
          pOptions[0].Name = "Wait";
          pOptions[0].Value = new Any(true);

          pOptions[1] = new PropertyValue();
          pOptions[1].Name = "CopyCount";
          pOptions[1].Value = new Any(koliko);

          xPrint.print(pOptions);
        }
        catch {
          return false;
        }
      }

      return true;
    }

    #endregion

    #region Snimanje

    protected bool SnimiDokument(XStorable xSave) {

      lock(sync) {

        try {
          xSave.store();
        }
        catch {
          return false;
        }
      }

      return true;
    }

    protected bool SnimiDokument(XStorable xSave, string fajl) {

      lock(sync) {

        try {
          xSave.storeToURL("file:///" + fajl.Replace('\\', '/'), new PropertyValue[0]);
        }
        catch {
          return false;
        }
      }

      return true;
    }

    #endregion

    #region Zatvaranje

    protected bool ZatvoriDokument(XCloseable xClose) {

      lock(sync) {

        try {
          // On a UNO exception, such as a veto on closing, the call is retried four more times
          // after 2, 4, 6 and 8 s (20 s in all) while sync is still held; that path returns false
          // whatever the retries do.
          xClose.close(true);
        }
        catch(unoidl.com.sun.star.uno.Exception) {

          for(int i = 1; i < 5; i++) {
            Thread.Sleep(2000 * i);
            try {
              xClose.close(true);
            }
            catch(System.Exception) {
            }
          }

          return false;
        }
        catch {
          return false;
        }
      }

      return true;
    }

    #endregion

    #region IDisposable Members

    /// <summary>
    /// Only drops the references; it does not close the document or stop the office process.
    /// </summary>
    public void Dispose() {

      xLocalContext = null;
      xRemoteFactory = null;
      aLoader = null;

      xComponent = null;
      xFrame = null;
    }

    #endregion

    #endregion
  }
}
