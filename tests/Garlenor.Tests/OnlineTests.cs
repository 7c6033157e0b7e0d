/*
 * Plays online games for two login ids by switching Algemeen.mLoginId between them, while the
 * other player's side is written straight to the database with DbaseZonderDataTable and Spel
 * calls. StartOnline opens the main window and stops its two timers, so each test calls the server
 * and clock tick handlers itself at the moment it needs them. OpenNieuwSpel, SpelRij and Einde
 * create the current game, read its row back and flatten its end state. Verzoek and NieuwVerzoek
 * drive a game request through DlgSpelVerzoekMuteren. Messages shown through TestOmgeving are
 * collected in mMeldingen and asserted by their text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Garlenor;
using Xunit;

namespace Garlenor.Tests
{
    /// <summary>
    /// Online play through the server stand-in (a temp GARLENOR_SERVER_DB): two players are the
    /// login ids 46 (player 1, White) and 47, set in turn in Algemeen.mLoginId. What the other
    /// player does is written with the first commit's own Dbase* calls; the window's timers are
    /// ticked by the test.
    /// </summary>
    public class OnlineTests
    {
        private static MainformGarlenor StartOnline(int pLoginId)
        {
            MainformGarlenor lForm = TestOmgeving.StartVenster();
            // Closed before the login is set: closing it then opens no game overview.
            Application.OpenForms["DlgLogin"].Close();
            // Both timers are stopped so that no tick runs between the steps of a test; the tests
            // call the tick handlers directly instead.
            TestOmgeving.Veld<Timer>(lForm, "timerServer").Stop();
            TestOmgeving.Veld<Timer>(lForm, "timerKlok").Stop();
            // The login is set only after the login dialog is closed, and mHoogsteMessageId is
            // reset to 0 so its value from a previous test does not carry over.
            Algemeen.mLoginId = pLoginId;
            Algemeen.mHoogsteMessageId = 0;
            return lForm;
        }

        /// <summary>A new game 46 - 47 on the server, 46 (White) to move, opened on the board.</summary>
        private static void OpenNieuwSpel(MainformGarlenor pForm)
        {
            // The turn and the board choice are set before ZetNieuwSpelInDatabase creates the
            // game. LeesDitSpel then loads it into Algemeen for OpenSpel.
            Algemeen.mWieAanZetId = 46;
            Algemeen.mAlternatiefBord = false;
            Spel.ZetNieuwSpelInDatabase(46, 47, 900);
            Algemeen.LeesDitSpel();
            pForm.OpenSpel();
            TestOmgeving.WachtOpAnimatie();
        }

        private static DataRow SpelRij()
        {
            // Rows[0] expects the current game's row to be found; an empty table throws.
            return new DbaseVulDataTable().GetDitSpel().Rows[0];
        }

        private static DlgSpelVerzoekMuteren Verzoek(int pLoginId, int pSpelId, string pHandler)
        {
            // Each call sets the acting login, its name and the game before the dialog opens. It
            // then invokes one handler and returns the dialog so its mDialogResult can be checked.
            Algemeen.mLoginId = pLoginId;
            // Login 46 is named Ik, which is the name the acceptance message shows when 47 accepts
            // first.
            Algemeen.mLoginNaam = pLoginId == 46 ? "Ik" : "Mezelf";
            Algemeen.mSpelId = pSpelId;
            DlgSpelVerzoekMuteren lDlg = new DlgSpelVerzoekMuteren();
            lDlg.Show();
            TestOmgeving.Roep(lDlg, pHandler, null, EventArgs.Empty);
            return lDlg;
        }

        /// <summary>A request of 46, as DlgSpelerSpelOverzicht makes it: the turn not yet given.</summary>
        private static int NieuwVerzoek()
        {
            // A turn of 0 leaves the request with no player to move. The request is read back as
            // the first searching row, so no other request may be open.
            Algemeen.mWieAanZetId = 0;
            new DbaseZonderDataTable().MaakNieuwSpel("Zoekt", 46, 0, 0, 900);
            return int.Parse(new DbaseVulDataTable().GetZoekendeSpelers().Rows[0]["Spelnummer"].ToString());
        }

        [Fact]
        public void Verzoek_IngaanEnAkkoord_StartHetSpel()
        {
            using (TestOmgeving lOmgeving = new TestOmgeving(0))
            {
                Algemeen.mAlternatiefBord = false;
                int lSpelId = NieuwVerzoek();

                // When 47 accepts first, it joins as player 2 and gets the turn, but the dialog
                // result stays empty and a message says that Ik still has to agree.
                DlgSpelVerzoekMuteren lDlg = Verzoek(47, lSpelId, "buttonAkkoord_Click");
                Assert.Contains("Ik moet nog akkoord geven, er is een bericht verstuurd", lOmgeving.mMeldingen);
                Assert.Equal("", lDlg.mDialogResult);
                // SpelRij reads the current game, so its id is set explicitly before the row is
                // checked.
                Algemeen.mSpelId = lSpelId;
                Assert.Equal("47", SpelRij()["Speler2Id"].ToString());
                Assert.Equal("47", SpelRij()["WieAanZetId"].ToString());

                // Once 46 agrees as well, the dialog reports NieuwSpel, keeps the same game id,
                // and the game's status becomes Speelt.
                lDlg = Verzoek(46, lSpelId, "buttonAkkoord_Click");
                Assert.Equal("NieuwSpel", lDlg.mDialogResult);
                Assert.Equal(lSpelId, Algemeen.mSpelId);
                Assert.Equal("Speelt", SpelRij()["Status"].ToString());
                // 47 plays Black and moves first.
                Assert.StartsWith("Z", new DbaseVulDataTable().LaatsteBord().Rows[0]["Bord"].ToString());
            }
        }

        [Fact]
        public void Verzoek_VanEenAnderVerwijderenOfAkkoordZonderKloktijdOfSpeler2_GevenEenMelding()
        {
            using (TestOmgeving lOmgeving = new TestOmgeving(0))
            {
                int lSpelId = NieuwVerzoek();

                // Three refusals follow, and each leaves the single request in place: 47 may not
                // delete a request of 46, an empty clock time is rejected, and 46 cannot accept
                // before a second player has joined.
                Verzoek(47, lSpelId, "buttonDeleteThisRecord_Click");
                Assert.Contains("U mag alleen uw eigen spel verzoek verwijderen", lOmgeving.mMeldingen);
                Assert.Equal(1, new DbaseVulDataTable().GetZoekendeSpelers().Rows.Count);

                // The load handler runs first, so the clock time field is cleared after the dialog
                // has set up its fields.
                DlgSpelVerzoekMuteren lDlg = Verzoek(46, lSpelId, "DlgMuteerZoekRegel_Load");
                TestOmgeving.Veld<TextBox>(lDlg, "textBoxKlokTijdSecondenSpeler1").Text = "";
                TestOmgeving.Roep(lDlg, "buttonAkkoord_Click", null, EventArgs.Empty);
                Assert.Contains("Kloktijd moet een getal zijn", lOmgeving.mMeldingen);

                lDlg = Verzoek(46, lSpelId, "buttonAkkoord_Click");
                Assert.Contains("U moet wachten tot speler 2 op dit verzoek ingaat", lOmgeving.mMeldingen);
                Assert.Equal("", lDlg.mDialogResult);
                Assert.Equal(1, new DbaseVulDataTable().GetZoekendeSpelers().Rows.Count);
            }
        }

        [Fact]
        public void MijnEinde_OpgevenRemiseDoorBeidenEnKlokOpNul_TekstEnPuntenOpgeslagen()
        {
            using (TestOmgeving lOmgeving = new TestOmgeving(0))
            {
                MainformGarlenor lForm = StartOnline(46);

                OpenNieuwSpel(lForm);
                // Resigning at once as White ends the game with 0 points for White and 4 for
                // Black.
                TestOmgeving.Roep(lForm, "buttonOpgeven_Click", null, EventArgs.Empty);
                Assert.Contains("Einde spel. Wit geeft op.\r\nWit 0 punten\r\nZwart 4 punten", lOmgeving.mMeldingen);
                Assert.Equal("Einde|Opgegeven|0|4", Einde(SpelRij()));

                OpenNieuwSpel(lForm);
                // With 47's draw offer already stored, checking the draw box as 46 ends the game
                // as a draw with 3 points each.
                new DbaseZonderDataTable().RemiseSpeler("StatusSpeler2", "Remise"); // 47 offers a draw
                TestOmgeving.Veld<CheckBox>(lForm, "checkBoxRemise").Checked = true;
                TestOmgeving.Roep(lForm, "checkBoxRemise_Click", null, EventArgs.Empty);
                Assert.Contains("Remise.\r\nWit 3 punten\r\nZwart 3 punten", lOmgeving.mMeldingen);
                Assert.Equal("Einde|Remise|3|3", Einde(SpelRij()));

                OpenNieuwSpel(lForm);
                // With one second left, the server tick keeps the clock running and the clock tick
                // then takes it to 0. White loses on time, 0 against 4, and 0 seconds are stored
                // for player 1.
                Algemeen.mMijnKlokTijdSeconden = 1;
                TestOmgeving.Roep(lForm, "timerServer_Tick", null, EventArgs.Empty); // keeps my running clock
                TestOmgeving.Roep(lForm, "timerKlok_Tick", null, EventArgs.Empty);
                Assert.Contains("Wit verliest op denktijd.\r\nWit 0 punten\r\nZwart 4 punten", lOmgeving.mMeldingen);
                Assert.Equal("Einde|KlokMaximum|0|4", Einde(SpelRij()));
                Assert.Equal("0", SpelRij()["KlokTijdSecondenSpeler1"].ToString());
            }
        }

        private static string Einde(DataRow pRij)
        {
            // Joins the game status, player 1's status and both players' points with '|', so one
            // assert checks the whole end state, such as Einde|Remise|3|3.
            return pRij["Status"] + "|" + pRij["StatusSpeler1"] + "|" + pRij["PuntenSpeler1"] + "|" + pRij["PuntenSpeler2"];
        }

        [Fact]
        public void Timer_ZetVanDeTegenspeler_WordtGespeeldEnIkBenAanZet()
        {
            using (new TestOmgeving(0))
            {
                MainformGarlenor lForm = StartOnline(47);
                OpenNieuwSpel(lForm);
                // Playing as 47 while 46 is to move, the board is not active.
                Assert.Equal(HoofdModusType.BordNietActief, lForm.mBordOgl.mHoofdModus.mHoofdModusType);

                // 46 moves the piece on (1,0) to (1,1).
                Bord lVoor = new Bord(Bord.mXMax, Bord.mYMax);
                // The previous board is built from the starting position with White to move and
                // given the move as its action. It is stored together with the position that
                // follows, and the turn is then passed to 47.
                Spel.ReadBordUitString(lVoor, Algemeen.mBordStringNieuwBordWitAanZet);
                lVoor.mActieTypeString = "Zet";
                lVoor.mActieString = "WSt100WSt111";
                lVoor.mBordNummer = 0;
                new DbaseZonderDataTable().InsertBordMetActie(lVoor, "ZWSt000ZSt023WSt111ZSt133WSt300ZSt333WSt400ZSt423<");
                new DbaseZonderDataTable().UpdateWieAanZet(Algemeen.mSpelId, 47);
                // Clearing the last played sound lets the assert see which sound the tick plays.
                WMPLib.WindowsMediaPlayer.mLaatstGespeeld = null;

                // One server tick must fetch the move and play it on the board, leaving Black to
                // move with action balls and playing the received-move sound.
                TestOmgeving.Roep(lForm, "timerServer_Tick", null, EventArgs.Empty);
                TestOmgeving.WachtOpAnimatie();
                Assert.IsType<Stuk>(lForm.mBordOgl.mBord.mVeld[1, 1]);
                Assert.Null(lForm.mBordOgl.mBord.mVeld[1, 0]);
                Assert.Equal(Kleur.Zwart, lForm.mBordOgl.mBord.mKleurAanZet);
                Assert.Equal(HoofdModusType.ActieBallen, lForm.mBordOgl.mHoofdModus.mHoofdModusType);
                Assert.Null(lForm.mBordOgl.mBord.mActieString); // my move starts a new action string
                Assert.EndsWith("ZetOntvangen.wav", WMPLib.WindowsMediaPlayer.mLaatstGespeeld);

                // A draw offer stored for player 1 must appear in the info label after the next
                // tick.
                new DbaseZonderDataTable().RemiseSpeler("StatusSpeler1", "Remise");
                TestOmgeving.Roep(lForm, "timerServer_Tick", null, EventArgs.Empty);
                Assert.Contains("Tegenspeler biedt remise aan", TestOmgeving.Veld<Label>(lForm, "labelSpelInfo").Text);
            }
        }

        /// <summary>
        /// Each row gives an end status set by 46, the points stored for 46 and 47, and the message
        /// 47 must see.
        /// </summary>
        [Theory]
        [InlineData("Opgegeven", 0, 4, "Einde spel. Wit geeft op.\r\nWit 0 punten\r\nZwart 4 punten")]
        [InlineData("KlokMaximum", 0, 4, "Wit verliest op denktijd.\r\nWit 0 punten\r\nZwart 4 punten")]
        [InlineData("Remise", 3, 3, "Remise.\r\nWit 3 punten\r\nZwart 3 punten")]
        [InlineData("GeenActieMogelijk", 4, 1, "Einde spel. Geen zet mogelijk, wit wint.\r\nWit 4 punten\r\nZwart 1 punten")]
        public void Timer_EindeDoorDeTegenspeler_WordtGemeld(string pStatus, int pPunten1, int pPunten2, string pTekst)
        {
            using (TestOmgeving lOmgeving = new TestOmgeving(0))
            {
                MainformGarlenor lForm = StartOnline(47);
                OpenNieuwSpel(lForm);

                // 46 ends the game on his side (EindeSpel.UpdatePuntenSpelers): his opponent is 47.
                Algemeen.mStatusSpeler1 = pStatus;
                // The opponent is 47 only while the end is written, as 46's side would write it.
                // It is set back to 46 because this window plays as 47.
                Algemeen.mTegenSpelerId = 47;
                new DbaseZonderDataTable().StatusEindeSpelUpdate(pPunten1, pPunten2);
                Algemeen.mTegenSpelerId = 46;

                // The tick must read the ended game, show the message and make the board inactive.
                TestOmgeving.Roep(lForm, "timerServer_Tick", null, EventArgs.Empty);
                Assert.Contains(pTekst, lOmgeving.mMeldingen);
                Assert.Equal(HoofdModusType.BordNietActief, lForm.mBordOgl.mHoofdModus.mHoofdModusType);

                // A next game is not taken for ended.
                OpenNieuwSpel(lForm);
                // After a new game is opened, the info label must no longer speak of an ended
                // game, so the previous game's end state is not kept.
                Assert.DoesNotContain("Einde spel", TestOmgeving.Veld<Label>(lForm, "labelSpelInfo").Text);
            }
        }

        [Fact]
        public void Berichten_NieuwBerichtMetGeluid_EenEnAllesVerwijderen()
        {
            using (new TestOmgeving(0))
            {
                MainformGarlenor lForm = StartOnline(47);
                DataGridView lGrid = TestOmgeving.Veld<DataGridView>(lForm, "dataGridViewBerichten");
                // The first tick, before any message exists, must leave the message grid empty.
                TestOmgeving.Roep(lForm, "timerServer_Tick", null, EventArgs.Empty);
                Assert.Equal(0, lGrid.Rows.Count);

                // 46 sends two messages to 47 and 47 one to 46, as DlgStuurBericht does: a copy for each.
                WMPLib.WindowsMediaPlayer.mLaatstGespeeld = null;
                foreach (string lTekst in new[] { "Hallo, Mezelf", "Nog een" })
                {
                    // Each text is stored twice, once for each login, so deleting one copy leaves
                    // the other login's copy.
                    Algemeen.StuurMessage(47, 46, 47, lTekst);
                    Algemeen.StuurMessage(47, 46, 46, lTekst);
                }
                TestOmgeving.Roep(lForm, "timerServer_Tick", null, EventArgs.Empty);
                // 47 sees only its own two copies. Row 0 holds the first text followed by " [" and
                // more, and the new-message sound has played.
                Assert.Equal(2, lGrid.Rows.Count);
                Assert.StartsWith("Hallo, Mezelf [", lGrid.Rows[0].Cells["Bericht"].Value.ToString());
                Assert.EndsWith("NieuwBericht.wav", WMPLib.WindowsMediaPlayer.mLaatstGespeeld);

                // The current cell picks the row the delete button removes, so only the second
                // message remains.
                lGrid.CurrentCell = lGrid.Rows[0].Cells["Bericht"];
                TestOmgeving.Roep(lForm, "buttonBerichtVerwijderen_Click", null, EventArgs.Empty);
                Assert.Equal(1, lGrid.Rows.Count);
                Assert.StartsWith("Nog een", lGrid.Rows[0].Cells["Bericht"].Value.ToString());

                // After 47 sends one more message, deleting all empties 47's grid. 46 still has 3
                // copies: two from the loop and the new one.
                Algemeen.StuurMessage(46, 47, 46, "Ook hallo");
                Algemeen.StuurMessage(46, 47, 47, "Ook hallo");
                TestOmgeving.Roep(lForm, "buttonAlleBerichtenVerwijderen_Click", null, EventArgs.Empty);
                Assert.Equal(0, lGrid.Rows.Count);
                Algemeen.mLoginId = 46; // his own copies stay
                Assert.Equal(3, new DbaseVulDataTable().GetMyMessages().Rows.Count);
            }
        }

        [Fact]
        public void WelkomstBoodschap_MetKommaGetoond_VerborgenEnVerwijderdGeenDialoog()
        {
            using (new TestOmgeving(0))
            {
                DlgWelkomstBoodschap lBeheer = new DlgWelkomstBoodschap();
                lBeheer.Show();
                // The text contains a comma and must come back whole in the welcome dialog at the
                // next start.
                TestOmgeving.Veld<TextBox>(lBeheer, "textBoxMessage").Text = "Welkom, speler";
                TestOmgeving.Roep(lBeheer, "buttonVerstuurMessage_Click", null, EventArgs.Empty);

                // The next start shows it whole, and the user hides it.
                string lGetoond = null;
                // The handler is registered before the window starts. It records the shown text
                // and hides the message through the dialog's button.
                TestOmgeving.ZodraOpen("DlgWelkomstBoodschapOfNiet", delegate (Form lDlg)
                {
                    lGetoond = TestOmgeving.Veld<TextBox>(lDlg, "textBoxMessage").Text;
                    TestOmgeving.Roep(lDlg, "buttonNoMessage_Click", null, EventArgs.Empty);
                });
                TestOmgeving.StartVenster().Close();
                Assert.Equal("Welkom, speler", lGetoond);

                // Deleted on the server: no welcome dialog at the next start.
                TestOmgeving.Roep(lBeheer, "buttonVerwijderBoodschap_Click", null, EventArgs.Empty);
                lGetoond = null;
                // The returned timer is stopped after the start, so the handler cannot run in a
                // later test when no dialog opens here.
                Timer lTimer = TestOmgeving.ZodraOpen("DlgWelkomstBoodschapOfNiet", delegate (Form lDlg)
                {
                    lGetoond = "getoond";
                    lDlg.Close();
                });
                TestOmgeving.StartVenster();
                lTimer.Stop();
                Assert.Null(lGetoond);
            }
        }

        [Fact]
        public void Resultaten_OpgegevenSpelTegenDeServer_StaatErIn()
        {
            using (new TestOmgeving(0))
            {
                MainformGarlenor lForm = StartOnline(46);
                Algemeen.mWieAanZetId = 46;
                Algemeen.mAlternatiefBord = false;
                // This game is played against mServerId instead of 47.
                Spel.ZetNieuwSpelInDatabase(46, Algemeen.mServerId, 900);
                Algemeen.LeesDitSpel();
                lForm.OpenSpel();
                TestOmgeving.WachtOpAnimatie();
                TestOmgeving.Roep(lForm, "buttonOpgeven_Click", null, EventArgs.Empty);

                // DlgSpelResultaten is only constructed, not shown. Its grid's DataSource must
                // already hold one result row: the resigned game, with 0 points and status Einde.
                DataTable lResultaten = (DataTable)TestOmgeving.Veld<DataGridView>(new DlgSpelResultaten(), "dataGridViewMijnSpellen").DataSource;
                Assert.Equal(1, lResultaten.Rows.Count);
                Assert.Equal(Algemeen.mSpelId.ToString(), lResultaten.Rows[0]["SpelId"].ToString());
                Assert.Equal("0", lResultaten.Rows[0]["MijnPunten"].ToString());
                Assert.Equal("Einde", lResultaten.Rows[0]["Status"].ToString());
            }
        }
    }
}
