/*
 * Declares the operations a document backend offers: creating, loading, showing, saving, printing
 * and closing a document, filling table cells by table name or index, and searching and replacing
 * text. Each member reports success as a bool.
 */
using System.Data;


namespace OfficeSupport {
    internal interface IOfficeSupport {

        bool StvoriDokument();
        bool ZatvoriDokument();
        bool PrikaziDokument();
        bool SakriDokument();

        bool SnimiDokument();
        bool SnimiDokument(string lokacija);
        bool UcitajDokument(string lokacija);

        bool IspisiDokument(int koliko);
        bool PreviewIspisaDokumenta();

        /// <summary>
        /// In the Writer implementation, rijeci[i] is paired with column i of tabla, and rbrTab is
        /// a 1-based table position tried first.
        /// </summary>
        bool PostaviKljucneRijeciUTablici(string[] rijeci, DataTable tabla, int rbrTab);
        bool PostaviTablicu(string naziv, int rows, int columns);
        bool PostaviTablicu(int rbr_table, int rows, int columns);
        bool PostaviVrijednost(string tablica, int row, int colmn, string value);
        bool PostaviVrijednost(int rbr_table, int row, int colmn, string value);
        bool UpisiUPolje(string tablica, int row, int colmn, string value);
        bool UpisiUPolje(int rbr_table, int row, int colmn, string value);

        bool IdiNaPocetak();
        bool ZamijeniString(string stari, string novi);
        bool ZamijeniJedanString(string stari, string novi);
        bool PostojiString(string str);
        bool PronadjiStupacUTablici(string oznaka, out int stupac, out int tablica);
    }
}
