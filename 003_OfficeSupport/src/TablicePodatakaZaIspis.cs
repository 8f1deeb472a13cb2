/*
 * Carries parallel lists of names and DataTables; in a default instance both lists are null.
 */
using System.Collections.Generic;
using System.Data;

namespace OfficeSupport {
    public struct TablicePodatakaZaIspis {
        public List<string> naziv;
        public List<DataTable> tabla;
    }
}
