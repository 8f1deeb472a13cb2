using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO.Pipes;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX.Kontrole
{
  #region elvivexRadioButton

  /// <summary>
  /// Radio button that mirrors its checked state for data binding, can persist that state as a
  /// per-control property, and registers itself for database reads and writes.
  /// </summary>
  public class elvivexRadioButton : RadioButton, IObjectProperty, ISerializeObject, INGSDataBinding
  {
    /// <summary>
    /// value tracks Checked (set in the constructor and on every check change); pocetna_vrijednost
    /// holds the state last read by LoadProperty, so SaveProperty can detect a change.
    /// </summary>
    private bool value, pocetna_vrijednost;
    private bool spremi_svojstvo,vrijednost;

    #region prekrivene varijable

    private bool objectRequired;

    #endregion
    #region varijable potrebne za serijaliziranje objekta


    private string sqlReadObject = string.Empty,
                   sqlWriteObject = string.Empty;
    private NpgsqlDbType sqlType = NpgsqlDbType.Bigint;
    private string sqlCustomTable = string.Empty;

    #endregion

    #region metode

    public elvivexRadioButton()
    {
      this.DoubleBuffered = true;
      this.value = this.Checked;
    }
    #endregion

    #region property

    /// <summary>
    /// The getter returns the mirrored field, not the setter argument; the setter goes through
    /// SetValue, so null and non-bool input leave the state unchanged.
    /// </summary>
    public bool CheckedTS
    {
      set
      {
        SetValue(value);
      }
      get
      {
        return value;
      }
    }

    #region property potrebni za serijaliziranje objekta



    [DefaultValue("")]
    [Category("ELVIVEX")]
    public string SQLReadObject
    {
      set
      {
        sqlReadObject = value;
      }
      get
      {
        return sqlReadObject;
      }
    }

    [DefaultValue("")]
    [Category("ELVIVEX")]
    public string SQLWriteObject
    {
      set
      {
        sqlWriteObject = value;
      }
      get
      {
        return sqlWriteObject;
      }
    }
    [DefaultValue("")]
    [Category("ELVIVEX")]
    public string SQLCustomTable
    {
      set
      {
        sqlCustomTable = value;
      }
      get
      {
        return sqlCustomTable;
      }
    }

    [DefaultValue(NpgsqlDbType.Bigint)]
    [Category("ELVIVEX")]
    public NpgsqlDbType SQLDbType
    {
      set
      {
        sqlType = value;
      }
      get
      {
        return sqlType;
      }
    }
    //Kraj

    #endregion

    [DefaultValue(false)]
    public bool SaveWindowProperty
    {
      set
      {
        spremi_svojstvo = value;
      }
      get
      {
        return spremi_svojstvo;
      }
    }


    #endregion

    #region event metode

    protected override void OnCheckedChanged(EventArgs e)
    {
      base.OnCheckedChanged(e);
      // Keeps the mirrored value current, including changes made through SetValue, whose write to
      // Checked lands here.
      this.value = this.Checked;
    }

    #endregion

    #region IObjekctProperty metode

    public void SaveProperty()
    {
      // Writes only when saving is enabled and the state differs from the loaded one, e.g. loaded
      // "1" (true) and now unchecked gives a save; re-checking before saving gives none.
      if (spremi_svojstvo & this.pocetna_vrijednost != this.Checked)
      {
        SvojstvaKontrola.SpremiSvojstvo(BazenObjekata.PuniNazivKontrole(this),
                                   BazenObjekata.PretvoriBooleanUString(this.Checked));
      }
    }
    public void LoadProperty()
    {
      if (spremi_svojstvo)
      {
        string ime_kontrole = BazenObjekata.PuniNazivKontrole(this);
        string value = SvojstvaKontrola.ProcitajSvojstvo(ime_kontrole);

        // Only "1" counts as true; any other text gives false, and the baseline is set even when
        // nothing was stored.
        this.pocetna_vrijednost = this.vrijednost = value == "1";
        // An empty stored value leaves Checked as it is, so the designer's default stands.
        if (value.Length > 0)
        {
          if (this.InvokeRequired)
          {
            MethodInvoker d = null;
            if (d == null)
            {
              d = delegate() { this.Checked = this.vrijednost; };
            }

            // Invoke runs the assignment on the thread that owns the control and waits for it to
            // finish.
            this.Invoke(d);
          }
          else
          {
            this.Checked = this.vrijednost;
          }
        }
      }
    }

    #endregion

    #region ISerializeObject metode

    public System.Object SerializeObject(Npgsql.NpgsqlCommand com)
    {
      return null;
    }

    #endregion

    #region metode u vezi elvivexDataBinding

    public object GetValue()
    {
      return this.value;
    }

    public object GetValue(string property)
    {
      return this.GetValue();
    }

    public void SetValue(object val)
    {
      // Null and DBNull are ignored, so an empty database column does not clear the current state.
      if (val == DBNull.Value || val == null) { return; }
      if (val is Nullable<bool>) { val = ((Nullable<bool>)val).Value; }

      // Values that are not bool, such as an integer 1, are ignored silently.
      if (!(val is bool)) { return; }

      if (this.InvokeRequired)
      {
        this.Invoke(new MethodInvoker(delegate() { this.Checked = (bool)val; }));
      }
      else
      {
        this.Checked = (bool)val;
      }

    }

    public bool Required()
    {
      return this.objectRequired;
    }

    /// <summary>
    /// Adds this control to the read list and/or the write list of io, each only when its SQL text
    /// is non-empty; both entries use the same SQLDbType.
    /// </summary>
    public void SetBinding(ELVIVEX.Components.SerializeDatabaseIO io)
    {
      if (!string.IsNullOrEmpty(this.sqlReadObject))
      {
        io.dbReadObjects.Add(new SerializeDatabaseObject(this.sqlReadObject,this.sqlType,this));
      }

      if (!string.IsNullOrEmpty(sqlWriteObject))
      {
        io.dbWriteObjects.Add(new SerializeDatabaseObject(this.sqlWriteObject,this.sqlType,this));
      }
    }

    #endregion
  }

  #endregion



}
