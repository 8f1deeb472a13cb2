/*
 * A dialog that shows the logged-in user's extended settings in a PostavkeDjelatnika control and
 * saves them back. Load fills a table from postavke.dohvati_extended_info_user for SQL.idKorisnik,
 * keys it by setting name and gives it to the control. Save writes that same table and, on
 * success, reloads the user's base data and closes with OK.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using ELVIVEX.Prijevodi;

using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX
{
    partial class frmPostavkeKorisnika : Form
    {
        /// <summary>
        /// The same instance is filled in Load, passed to the control and written by btnSave_Click.
        /// </summary>
        DataTable postavke = BazenObjekata.NewDataTable();


        internal frmPostavkeKorisnika()
        {
            InitializeComponent();
            btnSave.Enabled = !SQL.trialVersion;
            BazenObjekata.FormatirajProzor(this);

        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            if (SQL.trialVersion)
            {
                this.Close();
            }

            // A result above zero counts as success; zero or less shows an error and leaves the
            // dialog open.
            if (SQL.SpremiPostavkePrograma(postavke) > 0)
            {
                SQL.DohvatiOsnovnePodatkeDjelatnika();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();

            }
            else
            {
                BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaPodataka, Resource.greskaNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmPostavkeKorisnika_Load(object sender, EventArgs e)
        {
            // int.Parse throws if idKorisnik is not an integer string.
            SQL.LoadDataFromQuery(@"SELECT * FROM postavke.dohvati_extended_info_user(@iddj)", postavke, new NpgsqlParameter[] { new NpgsqlParameter("@iddj", NpgsqlDbType.Integer) { Value = int.Parse(SQL.idKorisnik) } });
            // Keying rows by naziv_postavke allows lookups by setting name; duplicate names would
            // make setting this key throw.
            postavke.PrimaryKey = new DataColumn[] { postavke.Columns["naziv_postavke"] };

            this.postavkeDj.PostaviPostavke(postavke);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
