/*
 * Runs the login dialog in one of three ways, decided in Load. If the server is offline, the
 * dialog closes itself. If the version check fails, it stops there. Otherwise it may log in
 * automatically from the saved user settings. A successful login copies the player's id, name and
 * email into static fields and records the login time. Every way of closing goes through
 * FormClosed, which saves or clears the auto-login settings, writes them to file and closes the
 * DlgOpstarten form if it is open. mMainForm must be set before Load's offline path or the
 * without-login button runs, because both call into it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Garlenor
{
    public partial class DlgLogin : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance; used only to switch the main form's spel mode
        /// to 2.
        /// </summary>
        public static MainformGarlenor mMainForm;

        public DlgLogin()
        {
            InitializeComponent();
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            // The busy dialog is modeless, and DoEvents lets it paint before the blocking database
            // query runs.
            DlgBuzy dlg = new DlgBuzy("Inloggen...");
            dlg.Show();
            Application.DoEvents();

            DataTable tabel=null;
            DBaseLogin login=new DBaseLogin(textBoxLoginNaam.Text, textBoxPassword.Text);
            tabel=login.GetLoginIngelogdFromDatabase();
            dlg.Close();
            // No rows means name and password did not match; when rows do come back, only row 0 is
            // read.
            if (tabel.Rows.Count == 0)
            {
                MessageBox.Show(this, "Naam / Password fout");
            }
            else
            {
                SqlString.mLoginNaam = textBoxLoginNaam.Text;
                // int.Parse throws if the Id column does not hold integer text.
                Algemeen.mLoginId = int.Parse(tabel.Rows[0]["Id"].ToString());
                Algemeen.mEmailAdres = tabel.Rows[0]["EmailAdres"].ToString();
                
                DbaseVulDataTable update = new DbaseVulDataTable();
                DbaseZonderDataTable tabelUpdate = new DbaseZonderDataTable();
                // Marks this player as logged in, using the id that was just read.
                tabelUpdate.UpdateSpelerTijdstipIngelogd(Algemeen.mLoginId, true);
                
                // Close raises FormClosed, which stores the auto-login choice together with the
                // name and password just used.
                Close();
            }

        }


        private void DlgLogin_Load(object sender, EventArgs e)
        {
            textBoxLoginNaam.Select();
            // The game id is reset on every load, whatever path follows.
            Algemeen.mSpelId = 0;
            if (!Algemeen.mServerOnline)
            {
                // Mode 0 means no mode is chosen yet, so the main form falls back to mode 2 before
                // the dialog closes.
                if (ManierVanSpelenClass.mSpelModus == 0) // niets
                {
                    mMainForm.SetSpelModusInComboBoxSpelModus(2);
                }

                Close();
                return;
            }
            else if (!CheckVersie())
            {
                // CheckVersie has already called Close, so only the rest of Load is skipped.
                return;
            }

             // Auto-login needs no current login (id 0), the setting on and a saved name; a wrong
             // saved password shows the error and leaves the dialog open.
             if (Algemeen.mLoginId==0)
               {
                   if (ConfiguratieUserSettings.mAutomatischInloggen)
                   {
                       if (string.IsNullOrEmpty(ConfiguratieUserSettings.mLoginNaam))
                       {
                           return; // nog geen login naam bekend
                       }

                       checkBoxAutomatischInloggen.Checked= true;
                       textBoxLoginNaam.Text = ConfiguratieUserSettings.mLoginNaam;
                       textBoxPassword.Text = ConfiguratieUserSettings.mPassword;
                       buttonLogin_Click(sender, e);
                   }
                
          }
        }

        /// <summary>
        /// Returns false and closes the dialog when the allowed-version query returns no rows; any
        /// row counts as allowed.
        /// </summary>
        private bool CheckVersie()
        {
            DataTable tabelLoginGegevens=null;
            DbaseVulDataTable login = new DbaseVulDataTable();
            tabelLoginGegevens = login.SelectToegestaneVersie();

            if (tabelLoginGegevens.Rows.Count == 0)
            {
                MessageBox.Show("Deze versie van Garlenor is niet meer geldig, download een nieuwe versie");
                Close();
                return false;
            }
            return true;
        }

        private void buttonLoginMuteren_Click(object sender, EventArgs e)
        {
            DlgLoginOverzicht dlg = new DlgLoginOverzicht();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Drops the login identity, closes DlgSpelerSpelOverzicht if it is open and switches the
        /// main form to mode 2.
        /// </summary>
        private void buttonDoorgaanZonderLogin_Click(object sender, EventArgs e)
        {
            Algemeen.mLoginId = 0;
            Algemeen.mLoginNaam = "";

            Form f = Application.OpenForms["DlgSpelerSpelOverzicht"];
            if(f!= null)
            {
               f.Close(); 
            }
            mMainForm.SetSpelModusInComboBoxSpelModus(2);

            Close();
        }

        private void DlgLogin_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void DlgLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including the closes from Load, so an unchecked box erases any
            // saved name and password.
            if (checkBoxAutomatischInloggen.Checked)
            {
                ConfiguratieUserSettings.mAutomatischInloggen = true;
                ConfiguratieUserSettings.mLoginNaam = textBoxLoginNaam.Text;
                ConfiguratieUserSettings.mPassword = textBoxPassword.Text;               
            }
            else
            {
                ConfiguratieUserSettings.mAutomatischInloggen = false;
                ConfiguratieUserSettings.mLoginNaam = "";
                ConfiguratieUserSettings.mPassword = "";
            }

            ConfiguratieUserSettings.WriteUserConfiguratieToFile();
                 
            Form f = Application.OpenForms["DlgOpstarten"];
            if (f != null)
            {
                // Invoke makes Close run on the thread that owns that form.
                f.Invoke(new MethodInvoker(f.Close));
            }
        }

        /// <summary>
        /// Activate brings the dialog to the front once it is visible.
        /// </summary>
        private void DlgLogin_Shown(object sender, EventArgs e)
        {
            Activate();
        }
    }
}
