/*
 * Checks that the password dialog accepts the correct password, using a fresh local database in a
 * new temporary folder. A login is made with DBaseLogin and an account with DbaseZonderDataTable,
 * and CheckAccountAanwezig reads back its Id, which opens the dialog. The dialog's private OK
 * handler is then invoked by reflection. It must set mDialogResult to PasswordOK and dispose the
 * dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Garlenor;
using Xunit;

namespace Garlenor.Tests
{
    // J3: the password check of a login clicked in the login overview. Only the right password is
    // driven here: a wrong one shows a modal MessageBox, which would block the test.
    public class DlgLoginCheckPasswordTests
    {
        [Fact]
        public void JuistPasswordGeeftPasswordOK()
        {
            // These statics are shared by every test in the process, so they are saved first and
            // restored in the finally block, even when an assertion fails.
            int lSpelModus = ManierVanSpelenClass.mSpelModus;
            string lDatabaseDir = Configuratie.mLocalDatabaseDir;
            string lDatabaseNaam = Configuratie.mNameLocalDatabase;
            try
            {
                ManierVanSpelenClass.mSpelModus = 2;
                Configuratie.mLocalDatabaseDir = Path.Combine(Path.GetTempPath(), "GarlenorTest" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(Configuratie.mLocalDatabaseDir);
                Configuratie.mNameLocalDatabase = "Garlenor.db";

                string lNaam = "check" + Guid.NewGuid().ToString("N").Substring(0, 8);
                DBaseLogin lDBaseLogin = new DBaseLogin(lNaam, "geheim");
                new DbaseZonderDataTable().NieuweAccount(lNaam + "@test.nl");
                // Rows[0] expects the new login to be found; an empty table throws here.
                int lLoginId = int.Parse(lDBaseLogin.CheckAccountAanwezig().Rows[0]["Id"].ToString());

                DlgLoginCheckPassword lDlg = new DlgLoginCheckPassword(lLoginId, lNaam);
                lDlg.Show();
                ((TextBox)lDlg.Controls["textBoxPassword"]).Text = "geheim";
                typeof(DlgLoginCheckPassword).GetMethod("buttonOK_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(lDlg, new object[] { null, EventArgs.Empty });

                Assert.Equal("PasswordOK", lDlg.mDialogResult);
                Assert.True(lDlg.IsDisposed);
            }
            finally
            {
                ManierVanSpelenClass.mSpelModus = lSpelModus;
                Configuratie.mLocalDatabaseDir = lDatabaseDir;
                Configuratie.mNameLocalDatabase = lDatabaseNaam;
            }
        }
    }
}
