/*
 * Lists logins from the database in a read-only grid sorted on the Speler column, and lets the
 * user edit one or add a new one. Clicking a data row first opens a password check for that login.
 * Only when that check reports "PasswordOK" are the row's id and name stored in the shared
 * Algemeen fields and the edit dialog shown. After the edit dialog or the add dialog closes,
 * LeesLogins reloads the table so the grid shows the change.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Garlenor
{
    public class DlgLoginOverzicht : Form
    {
        /// <summary>
        /// Table bound to the grid; LeesLogins replaces it on every reload.
        /// </summary>
        private DataTable mDataTable;
        private Panel panel1;
        private DataGridView dataGridViewLogins;
        private Button buttonNieuweLogin;
        private TextBox textBoxHeader;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components = null;

        public DlgLoginOverzicht()
        {
            this.InitializeComponent();
        }

        private void DlgZoekLogin_Load(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.buttonNieuweLogin, "Toevoegen van een nieuwe login");

            LeesLogins();
        }

        /// <summary>
        /// Column 0 must be the player name and column 1 the numeric id, because the widths set
        /// here and the click handler both read the columns by position.
        /// </summary>
        private void LeesLogins()
        {
            DbaseVulDataTable dbaseVulDataTable = new DbaseVulDataTable();
            mDataTable = dbaseVulDataTable.GetAlleSpelersPlusMe();

            mDataTable = DataTableBewerkingen.SorteerDataTable(this.mDataTable, "Speler", "ASC");
            dataGridViewLogins.DataSource = (object)this.mDataTable;
            dataGridViewLogins.Columns[0].Width = 200;
            dataGridViewLogins.Columns[1].Width = 60;
            // Fill docking makes the grid take the whole of panel1, whatever its designer size
            // was.
            dataGridViewLogins.Dock = DockStyle.Fill;
        }

        // Toon een login sheet voor de gewenste regel
        private void dataGridViewLogins_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative row index means the click was on the column header.
            if (e.RowIndex < 0)
            {
                // Klik is uitgevoerd op de kolom kop, geen actie
            }
            else
            {
                // The row is taken from the grid's current cell, and the check below stops the
                // handler if that index is past the last row.
                int lRijIndex = dataGridViewLogins.CurrentCell.RowIndex;
                if (!(lRijIndex <= this.dataGridViewLogins.Rows.Count - 1))
                    return;

                // Column 1 is parsed as the login id, so a non-numeric value there throws here.
                int lTabelRegelId = int.Parse(this.dataGridViewLogins[1, lRijIndex].Value.ToString());
                string naam = this.dataGridViewLogins[0, lRijIndex].Value.ToString();

                // Voordat de gegevens van deze speler kunnen worden gemuteerd, moet het wachtwoord ivm
                // de controle worden ingevoerd
                DlgLoginCheckPassword dlgLoginCheckPassword = new DlgLoginCheckPassword(lTabelRegelId, naam);
                dlgLoginCheckPassword.ShowDialog();
                if (dlgLoginCheckPassword.mDialogResult == "PasswordOK")
                {
                    // DlgLoginMuteren takes no constructor arguments, so these shared fields are
                    // set before it is shown.
                    Algemeen.mLoginId = lTabelRegelId;
                    Algemeen.mLoginNaam = naam;
                    DlgLoginMuteren dlgLoginMuteren = new DlgLoginMuteren();
                    dlgLoginMuteren.ShowDialog();
                    LeesLogins();
                }
            }
        }

        // Nieuwe login wordt toegoegevoegd
        private void buttonNieuweLogin_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, so the reload below runs afterwards
            // whatever the dialog returned.
            DlgLoginToevoegen dlgLoginToevoegen = new DlgLoginToevoegen();
            dlgLoginToevoegen.ShowDialog();

            // Lees Logins opnieuw, omdat nu een nieuwe gebruiker is toegevoegd
            LeesLogins();
        }

        //
        // Generated Designer code
        //

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.dataGridViewLogins = new DataGridView();
            this.buttonNieuweLogin = new Button();
            this.textBoxHeader = new TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewLogins).BeginInit();
            this.SuspendLayout();

            this.panel1.Controls.Add((Control)this.dataGridViewLogins);
            this.panel1.Location = new Point(41, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(487, 259);
            this.panel1.TabIndex = 0;

            this.dataGridViewLogins.AllowUserToAddRows = false;
            this.dataGridViewLogins.AllowUserToDeleteRows = false;
            this.dataGridViewLogins.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLogins.Location = new Point(24, 24);
            this.dataGridViewLogins.Name = "dataGridViewLogins";
            this.dataGridViewLogins.ReadOnly = true;
            this.dataGridViewLogins.Size = new Size(44, 48);
            this.dataGridViewLogins.TabIndex = 0;
            this.dataGridViewLogins.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridViewLogins_CellMouseClick);

            this.buttonNieuweLogin.Location = new Point(41, 334);
            this.buttonNieuweLogin.Name = "buttonNieuweLogin";
            this.buttonNieuweLogin.Size = new Size(487, 23);
            this.buttonNieuweLogin.TabIndex = 1;
            this.buttonNieuweLogin.Text = "Nieuwe login";
            this.buttonNieuweLogin.UseVisualStyleBackColor = true;
            this.buttonNieuweLogin.Click += new EventHandler(this.buttonNieuweLogin_Click);
            
            this.textBoxHeader.BackColor = SystemColors.Control;
            this.textBoxHeader.Location = new Point(41, 16);
            this.textBoxHeader.Name = "textBoxHeader";
            this.textBoxHeader.Size = new Size(487, 20);
            this.textBoxHeader.TabIndex = 2;
            this.textBoxHeader.Text = "Klik op regel om te wijzigen / verwijderen";
            
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(575, 382);
            this.Controls.Add((Control)this.textBoxHeader);
            this.Controls.Add((Control)this.buttonNieuweLogin);
            this.Controls.Add((Control)this.panel1);
            this.Name = "DlgLoginOverzicht";
            this.Text = "LoginOverzicht";
            this.TopMost = true;
            this.Load += new EventHandler(this.DlgZoekLogin_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewLogins).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
