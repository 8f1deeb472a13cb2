using System;
using NpgsqlTypes;

namespace ELVIVEX
{
    /// <summary>
    /// Opis jednog stupca elvivexDataGridViewSerializable koji se sprema u bazu: stupac tablice
    /// (Column), polje procedure (Field) i tip parametra (Type). Dizajner ga stvara u
    /// InitializeComponent i postavlja mu svojstva.
    /// </summary>
    [Serializable]
    public class SerializableDgvObject
    {
        public string Column { get; set; }

        public string Field { get; set; }

        public NpgsqlDbType Type { get; set; }
    }
}
