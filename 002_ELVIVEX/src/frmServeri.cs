using System;
using System.Windows.Forms;

namespace ELVIVEX
{
    /// <summary>
    /// Unos servera baze podataka i baze. Program cita tbServer i tbBaza nakon OK.
    /// </summary>
    internal partial class frmServeri : Form
    {
        internal frmServeri(string server, string baza)
        {
            InitializeComponent();
            Icon = Properties.Resources.elvivexIcon;
            tbServer.Text = server;
            tbBaza.Text = baza;
            PromjenaUnosa(this, EventArgs.Empty);
        }

        private void PromjenaUnosa(object sender, EventArgs e)
        {
            btnOK.Enabled = tbServer.Text.Trim().Length > 0 && tbBaza.Text.Trim().Length > 0;
            btnOdaberi.Enabled = tbServer.Text.Trim().Length > 0;
        }

        // Popis baza dostupnih na upisanom serveru (frmOdabirBaze); odabrana baza ide u tbBaza.
        private void btnOdaberi_Click(object sender, EventArgs e)
        {
            using (frmOdabirBaze odabir = new frmOdabirBaze())
            {
                odabir.LoadUpData(tbServer.Text.Trim());
                if (odabir.ShowDialog(this) == DialogResult.OK && odabir.id_baza.Length > 0)
                    tbBaza.Text = odabir.id_baza;
            }
        }
    }
}
