using System.Windows.Forms;

namespace ELVIVEX
{
    /// <summary>
    /// Prozor cekanja koji se prikazuje dok se program spaja na bazu i dok glavni prozor ucitava
    /// podatke. Program ga prikazuje s ShowDialog, a radna nit ga skriva kroz Invoke.
    /// </summary>
    internal partial class frmWait : Form
    {
        internal frmWait()
        {
            InitializeComponent();
            lblPoruka.Text = Prijevodi.Resource.cekamBazu;
            pbSlika.Image = Properties.Resources.Wait;
            // Handle se stvara odmah, jer radna nit moze pozvati Invoke (skrivanje) prije nego sto
            // ShowDialog stigne prikazati prozor; Invoke bez handlea baca iznimku.
            CreateHandle();
        }
    }
}
