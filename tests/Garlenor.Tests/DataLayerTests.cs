/*
 * Runs the same data layer calls in play mode 0, where ServiceVriendClient runs the SQL on the
 * SQLite file named by GARLENOR_SERVER_DB, and in mode 2 on the local database file. xUnit makes a
 * new instance for each test, so the constructor points the static database and parameter folders
 * and that variable into a fresh temp folder, and Dispose puts the saved values back and deletes
 * the folder. Since neither database file exists yet, the first query of a test builds it from
 * Database/Garlenor.sql, so every test starts from the schema's own rows.
 */
using System;
using System.Data;
using System.IO;
using Garlenor;
using Xunit;

namespace Garlenor.Tests
{
    // The data layer in both modes: 0 through the server stand-in, 2 on the local database.
    // Each test gets its own temp databases and Parameters folder.
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// The Guid in N form keeps the folders of repeated or parallel runs apart.
        /// </summary>
        private readonly string mTempDir = Path.Combine(Path.GetTempPath(), "garlenor-dl-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the values from before
        /// the test changed them.
        /// </summary>
        private readonly string mOudeLocalDir = Configuratie.mLocalDatabaseDir;
        private readonly string mOudeParameterDir = Configuratie.mParameterDir;
        private readonly int mOudeModus = ManierVanSpelenClass.mSpelModus;

        public DataLayerTests()
        {
            Directory.CreateDirectory(mTempDir);
            // Both folders end in a separator because file names are joined to them by plain
            // concatenation, as the tests below do too.
            Configuratie.mLocalDatabaseDir = mTempDir + Path.DirectorySeparatorChar;
            Configuratie.mParameterDir = Path.Combine(mTempDir, "Parameters") + Path.DirectorySeparatorChar;
            // ServiceVriendClient reads this variable on every call, so each test's online data
            // lands in its own file.
            Environment.SetEnvironmentVariable("GARLENOR_SERVER_DB", Path.Combine(mTempDir, "server.db"));
        }

        public void Dispose()
        {
            Configuratie.mLocalDatabaseDir = mOudeLocalDir;
            Configuratie.mParameterDir = mOudeParameterDir;
            ManierVanSpelenClass.mSpelModus = mOudeModus;
            // Reset to "25" rather than to a saved value; AlleenToegestaneVersieWordtGevonden sets
            // it to "24".
            Algemeen.mGarlenorVersie = "25";
            // Null removes the variable again.
            Environment.SetEnvironmentVariable("GARLENOR_SERVER_DB", null);
            // Recursive, so both databases and the Parameters folder go with it.
            Directory.Delete(mTempDir, true);
        }

        private static void NieuweLogin(string pNaam, string pPassword, string pEmailAdres)
        {
            // An account takes two calls: a DBaseLogin for name and password first, then
            // NieuweAccount with the e-mail address.
            new DBaseLogin(pNaam, pPassword);
            new DbaseZonderDataTable().NieuweAccount(pEmailAdres);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void NieuweLoginKanInloggen_FoutPasswordNiet(int pModus)
        {
            ManierVanSpelenClass.mSpelModus = pModus;
            NieuweLogin("piet", "geheim", "piet@voorbeeld.nl");

            DataTable lTabel = new DBaseLogin("piet", "geheim").GetLoginIngelogdFromDatabase();
            Assert.Single(lTabel.Rows);
            Assert.Equal("piet@voorbeeld.nl", lTabel.Rows[0]["EmailAdres"].ToString());
            // The id is read as text and parsed, so the check holds whatever type the column has
            // in either mode.
            Assert.True(int.Parse(lTabel.Rows[0]["Id"].ToString()) > 47);

            // A wrong password gives no row, and neither does the name "Server" with an empty
            // password.
            Assert.Empty(new DBaseLogin("piet", "fout").GetLoginIngelogdFromDatabase().Rows);
            Assert.Empty(new DBaseLogin("Server", "").GetLoginIngelogdFromDatabase().Rows);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void BestaandeNaamWordtGevonden(int pModus)
        {
            ManierVanSpelenClass.mSpelModus = pModus;
            NieuweLogin("piet", "geheim", "piet@voorbeeld.nl");

            // The check goes by name only: any password finds the account, an unknown name finds
            // nothing.
            Assert.Single(new DBaseLogin("piet", "iets anders").CheckAccountAanwezig().Rows);
            Assert.Empty(new DBaseLogin("klaas", "geheim").CheckAccountAanwezig().Rows);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void LoginMuterenEnVerwijderen(int pModus)
        {
            ManierVanSpelenClass.mSpelModus = pModus;
            NieuweLogin("piet", "geheim", "piet@voorbeeld.nl");
            int lId = int.Parse(new DBaseLogin("piet", "geheim").GetLoginIngelogdFromDatabase().Rows[0]["Id"].ToString());
            DBaseLogin lLogin = new DBaseLogin("piet", "geheim");
            // Id and password must both match.
            Assert.Single(lLogin.GetLoginIdPasswordFromDatabase(lId, "geheim").Rows);
            Assert.Empty(lLogin.GetLoginIdPasswordFromDatabase(lId, "fout").Rows);

            // Changes password and address; GetALogin's row has the name at item 0 and the address
            // at item 1.
            new DbaseZonderDataTable().UpdateLogin(lId, "piet", "nieuw", "p@elders.nl");
            DataTable lLoginRij = new DbaseVulDataTable().GetALogin(lId);
            Assert.Equal("p@elders.nl", lLoginRij.Rows[0].ItemArray[1].ToString());
            Assert.Single(new DBaseLogin("piet", "geheim").GetLoginIdPasswordFromDatabase(lId, "nieuw").Rows);

            Algemeen.mLoginNaam = "piet";
            // Runs with mLoginNaam set to the player's name; afterwards the row is named "Ex
            // speler" and the new password no longer logs in.
            new DbaseZonderDataTable().DeleteSpeler(lId, "!p@elders.nl");
            Assert.Equal("Ex speler", new DbaseVulDataTable().GetALogin(lId).Rows[0].ItemArray[0].ToString());
            Assert.Empty(new DBaseLogin("piet", "nieuw").GetLoginIngelogdFromDatabase().Rows);
            // The old name is no password of the deleted row.
            Assert.Empty(new DBaseLogin("Ex speler", "piet").GetLoginIngelogdFromDatabase().Rows);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void AlleenToegestaneVersieWordtGevonden(int pModus)
        {
            ManierVanSpelenClass.mSpelModus = pModus;
            // The version as set finds one allowed row, "24" finds none.
            Assert.Single(new DbaseVulDataTable().SelectToegestaneVersie().Rows);
            Algemeen.mGarlenorVersie = "24";
            Assert.Empty(new DbaseVulDataTable().SelectToegestaneVersie().Rows);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void InsertBordMetActieSchrijftDeZet(int pModus)
        {
            ManierVanSpelenClass.mSpelModus = pModus;
            Algemeen.mSpelId = 7;
            Configuratie.mUserLevel = 3;
            Bord lBord = new Bord(5, 4);
            lBord.BeginBord5x4();
            lBord.mKleurAanZet = Kleur.Wit;
            lBord.mBordNummer = 4;
            lBord.mActieTypeString = "Zet";
            lBord.mActieString = "WSt000WSt011";

            // The board before the move and its action go in the columns read below; the second
            // argument goes to BordNew.
            new DbaseZonderDataTable().InsertBordMetActie(lBord, "ZNaDeZet<");

            // Stored with board number 4, the row is found under number 5.
            DataTable lTabel = new DbaseVulDataTable().BordOpNummer(5);
            Assert.Single(lTabel.Rows);
            Assert.Equal(Algemeen.mBordStringNieuwBordWitAanZet, lTabel.Rows[0]["Bord"].ToString());
            Assert.Equal("Zet", lTabel.Rows[0]["ActieType"].ToString());
            Assert.Equal("WSt000WSt011", lTabel.Rows[0]["Actie"].ToString());
            // Read straight from the mode's SQLite file for columns BordOpNummer doesn't give;
            // SQLite returns the integer UserLevel as a long, hence 3L.
            string lDatabase = pModus == 0 ? Path.Combine(mTempDir, "server.db") : Configuratie.mLocalDatabaseDir + Configuratie.mNameLocalDatabase;
            DataRow lRij = SqliteUitvoerder.VoerUit(lDatabase, "select BordNew, UserLevel from Bord", null).Rows[0];
            Assert.Equal("ZNaDeZet<", lRij["BordNew"]);
            Assert.Equal(3L, lRij["UserLevel"]);
            // Reset here, not in Dispose.
            Configuratie.mUserLevel = 0;
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void NieuwLokaalSpelHeeftLeesbareKlokGebruiken(int pModus)
        {
            ManierVanSpelenClass.mSpelModus = pModus;
            Algemeen.mAlternatiefBord = false;
            Algemeen.mWieAanZetId = 46;
            Spel.ZetNieuwSpelInDatabase(46, 47, 900);

            DataTable lSpel = new DbaseVulDataTable().GetDitSpel();
            Assert.Equal("Speelt", lSpel.Rows[0]["Status"].ToString());
            // Read as text and parsed, so the value must read as True or False; the clock is used
            // only online.
            Assert.Equal(pModus == 0, bool.Parse(lSpel.Rows[0]["KlokGebruiken"].ToString()));
            Assert.Single(new DbaseVulDataTable().GetMijnSpellen(46).Rows);
        }

        [Fact]
        public void InstellingenGeschrevenEnTeruggelezen()
        {
            // Reading when no settings file exists writes one, as the next assert shows.
            ConfiguratieUserSettings.ReadUserConfiguratieBestand();
            Assert.True(File.Exists(Configuratie.mParameterDir + Configuratie.mUserConfiguratie));

            ConfiguratieUserSettings.mAutomatischInloggen = true;
            ConfiguratieUserSettings.mLoginNaam = "piet";
            ConfiguratieUserSettings.mPassword = "geheim";
            ConfiguratieUserSettings.mRotY = -2.5;
            ConfiguratieUserSettings.mFormWidth = 777;
            ConfiguratieUserSettings.mXMax = 7;
            ConfiguratieUserSettings.WriteUserConfiguratieToFile();
            // The password must not appear in the file as its plain text, yet it reads back below.
            Assert.DoesNotContain("geheim", File.ReadAllText(Configuratie.mParameterDir + Configuratie.mUserConfiguratie));

            // Overwritten first, so the read below must really restore the values from the file.
            ConfiguratieUserSettings.mAutomatischInloggen = false;
            ConfiguratieUserSettings.mLoginNaam = "";
            ConfiguratieUserSettings.mPassword = "";
            ConfiguratieUserSettings.mRotY = 0;
            ConfiguratieUserSettings.mFormWidth = 1;
            ConfiguratieUserSettings.mXMax = 5;
            ConfiguratieUserSettings.ReadUserConfiguratieBestand();

            Assert.True(ConfiguratieUserSettings.mAutomatischInloggen);
            Assert.Equal("piet", ConfiguratieUserSettings.mLoginNaam);
            Assert.Equal("geheim", ConfiguratieUserSettings.mPassword);
            Assert.Equal(-2.5, ConfiguratieUserSettings.mRotY);
            Assert.Equal(777, ConfiguratieUserSettings.mFormWidth);
            Assert.Equal(7, ConfiguratieUserSettings.mXMax);

            // Static settings put back for the tests that follow.
            ConfiguratieUserSettings.mAutomatischInloggen = false;
            ConfiguratieUserSettings.mLoginNaam = null;
            ConfiguratieUserSettings.mPassword = null;
            ConfiguratieUserSettings.mXMax = 5;
        }
    }
}
