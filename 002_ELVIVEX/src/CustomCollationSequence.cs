using System;
using System.Data.SQLite;

namespace ELVIVEX
{
    /// <summary>
    /// Customizirajući SQLite penjalac za lokalizirano sortiranje
    /// Ovdje se definira lokalno pravilo kolacije
    /// Naziv funkcije = "ELVIVEX"
    /// </summary>
    [SQLiteFunction(Name = "ELVIVEX", FuncType = FunctionType.Collation)]
    class CustomCollationSequence : SQLiteFunction
    {
        public override int Compare(string param1, string param2)
        {
            // "Field3" always sorts after any other value; two "Field3" values are equal.
            if (param1 == "Field3") return param2 == "Field3" ? 0 : 1;
            if (param2 == "Field3") return -1;
            // Otherwise comparison follows the current culture and ignores case, so "abc" and
            // "ABC" are equal.
            return String.Compare(param1, param2, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
