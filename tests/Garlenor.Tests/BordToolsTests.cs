/*
 * Drives the main window through its menu handlers and its key handler, each test inside a
 * TestOmgeving whose argument is the play mode (2 on the local database, 0 through
 * ServiceVriendClient), and compares the board string after each step. In the free placement test
 * the keys form a chain: each key acts on what the previous key left on square (2,1), so their
 * order matters. Positions are written with Spel.WriteBordToFile and read back through
 * OpenStelling and as the startup file of a new window. A stored game is put in the database board
 * by board, then stepped through with the previous and next board menus, waiting for every
 * animation.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garlenor;
using Xunit;

namespace Garlenor.Tests
{
    /// <summary>
    /// The board tools of the main window: free placement by keys (J12), position files (J13) and
    /// stepping through a stored game (J14). Boards are 5 by 4.
    /// </summary>
    public class BordToolsTests
    {
        /// <summary>
        /// The window's position as one string, so a whole position is checked with a single
        /// Assert.Equal.
        /// </summary>
        private static string Stelling(MainformGarlenor pForm)
        {
            return Spel.BordNaarStringConversie(pForm.mBordOgl.mBord);
        }

        [Fact]
        public void VrijZetten_ToetsenWerkenOpHetVakOfStukOnderDeMuis_EnStaanInDeToetsenlijst()
        {
            using (TestOmgeving lOmgeving = new TestOmgeving(2))
            {
                MainformGarlenor lForm = TestOmgeving.StartVenster();
                TestOmgeving.Roep(lForm, "menuItemVrijZetten_Click", null, EventArgs.Empty);
                HoofdModus lModus = lForm.mBordOgl.mHoofdModus;
                Assert.Equal(HoofdModusType.VrijZetten, lModus.mHoofdModusType);
                Basis[,] lVeld = lForm.mBordOgl.mBord.mVeld;

                // Keys handled, with nothing under the mouse: exactly those of the key list.
                int[] lToetsen = Enum.GetValues(typeof(Keys)).Cast<Keys>().Distinct().Where(lForm.VrijZettenToets).Select(t => (int)t).ToArray();
                // Keys has several names for one value, hence Distinct and the cast to int; the
                // expected keys are in ascending numeric order (Left 37 up to Z 90), so the found
                // ones are sorted to match.
                Assert.Equal(new[] { Keys.Left, Keys.Right, Keys.Delete, Keys.G, Keys.K, Keys.S, Keys.W, Keys.Z }.Select(t => (int)t), lToetsen.OrderBy(t => t));
                // The key list beside the test binary is the one checked here; the same text is
                // later copied to the parameter folder for the dialog.
                string lLijst = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Parameters", "ToetsCombinaties.txt"));
                // The keys: the first column of the block between the first two empty lines.
                string[] lNamen = lLijst.Replace("\r", "").Split('\n').SkipWhile(r => r != "").Skip(1).TakeWhile(r => r != "")
                    .Where(r => r[0] != ' ').Select(r => r.Substring(0, 12).Trim()).ToArray();
                // Carriage returns are dropped so CRLF and LF files split alike, lines that start
                // with a space are left out, and every kept line must be at least 12 characters
                // long or Substring throws; names come in file order, not key order.
                Assert.Equal(new[] { "W", "Z", "Delete", "Pijl links", "Pijl rechts", "K", "G", "S" }, lNamen);

                // The empty square (2,1) under the mouse: a black piece.
                lModus.mSelectedVeldId = lForm.mBordOgl.GetVeldId(2, 1);
                // The square id, not a piece id, is set, so Z acts on the empty square.
                Assert.True(lForm.VrijZettenToets(Keys.Z));
                Assert.Equal(Kleur.Zwart, Assert.IsType<Stuk>(lVeld[2, 1]).mKleur);

                // That piece under the mouse: a level, the level off, turned, white, a tombstone, a piece.
                lModus.mSelectedVeldId = -1;
                // The piece id of (2,1) is set again before every key, and the square id was
                // cleared above so it plays no part.
                Action<Keys> lToets = t => { lModus.mSelectedStukId = Algemeen.GetStukId(2, 1); lForm.VrijZettenToets(t); };
                lToets(Keys.W);
                Assert.IsType<Zuil>(lVeld[2, 1]);
                lToets(Keys.Delete);
                // Kept so the next step can show that Right changed the stand.
                int lStand = Assert.IsType<Stuk>(lVeld[2, 1]).mStand;
                lToets(Keys.Right);
                Assert.NotEqual(lStand, ((Stuk)lVeld[2, 1]).mStand);
                lToets(Keys.K);
                Assert.Equal(Kleur.Wit, ((Stuk)lVeld[2, 1]).mKleur);
                lToets(Keys.G);
                // G replaces the white piece with a tombstone; S then turns it back into a piece.
                Assert.IsType<Zerk>(lVeld[2, 1]);
                lToets(Keys.S);
                Assert.IsType<Stuk>(lVeld[2, 1]);

                // The menu shows the list in DlgToetsCombinaties.
                Directory.CreateDirectory(Configuratie.mParameterDir);
                // The dialog's text must equal this file's text exactly.
                File.WriteAllText(Configuratie.mParameterDir + "ToetsCombinaties.txt", lLijst);
                string lGetoond = null;
                // A Windows Forms timer ticks on the UI thread while the handler shows the dialog;
                // every 50 ms tick looks for the dialog by name, does nothing until it is open,
                // then reads the help text and closes it so the handler can return.
                Timer lSluiter = new Timer { Interval = 50 };
                lSluiter.Tick += delegate
                {
                    Form lDlg = Application.OpenForms["DlgToetsCombinaties"];
                    if (lDlg == null) return;
                    lGetoond = lDlg.Controls["textboxHelp"].Text;
                    lDlg.Close();
                };
                lSluiter.Start();
                TestOmgeving.Roep(lForm, "menuItemToetsCombinaties_Click", null, EventArgs.Empty);
                lSluiter.Stop();
                // lGetoond stays null if the dialog never opened, which fails this check.
                Assert.Equal(lLijst, lGetoond);
                // No message may have been recorded during any step of the test.
                Assert.Empty(lOmgeving.mMeldingen);
            }
        }

        [Fact]
        public void Stelling_GeschrevenEnGeopend_OokAlsProgrammaArgument()
        {
            using (TestOmgeving lOmgeving = new TestOmgeving(2))
            {
                MainformGarlenor lForm = TestOmgeving.StartVenster();
                string lBestand = Path.Combine(lOmgeving.mTempDir, "a.garlenorStelling");
                Bord lBord = new Bord(5, 4);
                // The string is read into a 5 by 4 board and saved with the program's own writer.
                Spel.ReadBordUitString(lBord, "ZWSt001?Ze120WZu213ZSt423<");
                Spel.WriteBordToFile(lBord, lBestand);

                lForm.OpenStelling(lBestand);
                // Opening brings back the exact string, with Black to move and board number 0 on
                // the old board.
                Assert.Equal("ZWSt001?Ze120WZu213ZSt423<", Stelling(lForm));
                Assert.Equal(Kleur.Zwart, lForm.mBordOgl.mBord.mKleurAanZet);
                Assert.Equal(0, lForm.mBordOgl.mBordOld.mBordNummer);

                // Beginstelling: the begin pieces, White to move.
                TestOmgeving.Roep(lForm, "menuItemBeginStelling_Click", null, EventArgs.Empty);
                // The begin position replaces the opened one.
                Assert.Equal(Algemeen.mBordStringNieuwBordWitAanZet, Stelling(lForm));

                // At the start, the file given as the program argument.
                lForm.Close();
                // Set after the first window is closed and before the second starts, since the
                // file is read when a window starts up.
                Algemeen.mStartupBordFile = lBestand;
                MainformGarlenor lTweede = TestOmgeving.StartVenster();
                Assert.Equal("ZWSt001?Ze120WZu213ZSt423<", Stelling(lTweede));
                Assert.Empty(lOmgeving.mMeldingen);
            }
        }

        [Fact]
        public void Stelling_GeenStellingOfOntbrekend_BordBlijftMetMelding()
        {
            using (TestOmgeving lOmgeving = new TestOmgeving(2))
            {
                MainformGarlenor lForm = TestOmgeving.StartVenster();
                string lBegin = Stelling(lForm);
                string lGeen = Path.Combine(lOmgeving.mTempDir, "geen.garlenorStelling");
                // A file whose content OpenStelling refuses, as the message checked below shows.
                File.WriteAllText(lGeen, "GarlenorSpel versie 2.4\nWWSt001<\n");

                lForm.OpenStelling(lGeen);
                // A path where no file exists.
                lForm.OpenStelling(Path.Combine(lOmgeving.mTempDir, "ontbreekt.garlenorStelling"));

                // Neither call changes the board; each leaves its own message, matched by its
                // start only.
                Assert.Equal(lBegin, Stelling(lForm));
                Assert.Contains(lOmgeving.mMeldingen, m => m != null && m.StartsWith("Dit is geen Garlenor bestand"));
                Assert.Contains(lOmgeving.mMeldingen, m => m != null && m.StartsWith("Bestand niet gevonden"));
            }
        }

        [Theory]
        [InlineData(2, HoofdModusType.ActieBallen)]
        [InlineData(0, HoofdModusType.BordNietActief)]
        public void VorigEnVolgendBord_GeanimeerdTussenEersteEnLaatsteBord(int pSpelModus, HoofdModusType pModusAanHetEind)
        {
            // Runs once online (0) and once on the local database (2); only the mode at the end
            // differs.
            using (new TestOmgeving(pSpelModus))
            {
                MainformGarlenor lForm = TestOmgeving.StartVenster();
                // A game of two moves: white (1,0) to (2,0), black (0,2) to (1,2); white to move,
                // and online I am black.
                Algemeen.mLoginId = 47;
                Algemeen.mAlternatiefBord = false;
                Algemeen.mWieAanZetId = 46;
                // Puts a new game of players 46 and 47 in the database of the mode, for the boards
                // below.
                Spel.ZetNieuwSpelInDatabase(46, 47, 900);
                string[] lBorden = { "WWSt000ZSt023WSt100ZSt133WSt300ZSt333WSt400ZSt423<",
                    "ZWSt000ZSt023ZSt133WSt205WSt300ZSt333WSt400ZSt423<", "WWSt000ZSt124ZSt133WSt205WSt300ZSt333WSt400ZSt423<" };
                string[] lZetten = { "WSt100WSt205", "ZSt023ZSt124" };
                // Board i is stored with number i, its move and the board after it, so the game
                // holds boards 0 to 2.
                for (int i = 0; i < 2; i++)
                {
                    Bord lVoor = new Bord(5, 4);
                    Spel.ReadBordUitString(lVoor, lBorden[i]);
                    lVoor.mBordNummer = i;
                    lVoor.mActieTypeString = "Zet";
                    lVoor.mActieString = lZetten[i];
                    new DbaseZonderDataTable().InsertBordMetActie(lVoor, lBorden[i + 1]);
                }
                // The game is read, opened and its opening animation waited for; the window then
                // shows the last board.
                Algemeen.LeesDitSpel();
                lForm.OpenSpel();
                TestOmgeving.WachtOpAnimatie();
                Assert.Equal(lBorden[2], Stelling(lForm));

                TestOmgeving.Roep(lForm, "menuItemVolgendBord_Click", null, EventArgs.Empty);
                // Next on the last board starts no animation and keeps number 2.
                Assert.True(Algemeen.mAniFinished);
                Assert.Equal(2, lForm.mBordOgl.mBordOld.mBordNummer);

                TestOmgeving.Roep(lForm, "menuItemVorigBord_Click", null, EventArgs.Empty);
                // Previous starts an animation, so mAniFinished is false until WachtOpAnimatie
                // returns.
                Assert.False(Algemeen.mAniFinished);
                TestOmgeving.WachtOpAnimatie();
                // Compared from the second character on; an earlier board is only shown, so the
                // mode is BordNietActief.
                Assert.Equal(lBorden[1].Substring(1), Stelling(lForm).Substring(1));
                Assert.Equal(HoofdModusType.BordNietActief, lForm.mBordOgl.mHoofdModus.mHoofdModusType);
                TestOmgeving.Roep(lForm, "menuItemVorigBord_Click", null, EventArgs.Empty);
                TestOmgeving.WachtOpAnimatie();
                Assert.Equal(lBorden[0], Stelling(lForm));
                TestOmgeving.Roep(lForm, "menuItemVorigBord_Click", null, EventArgs.Empty);
                // On board 0 Previous does nothing: no animation, the number stays 0.
                Assert.True(Algemeen.mAniFinished);
                Assert.Equal(0, lForm.mBordOgl.mBordOld.mBordNummer);

                // Forward again board by board, each step animated.
                for (int i = 1; i <= 2; i++)
                {
                    TestOmgeving.Roep(lForm, "menuItemVolgendBord_Click", null, EventArgs.Empty);
                    Assert.False(Algemeen.mAniFinished);
                    TestOmgeving.WachtOpAnimatie();
                    Assert.Equal(i, lForm.mBordOgl.mBordOld.mBordNummer);
                    Assert.Equal(lBorden[i].Substring(1), Stelling(lForm).Substring(1));
                }
                // Past the end nothing moves; the mode then depends on the play mode, as the
                // InlineData give.
                TestOmgeving.Roep(lForm, "menuItemVolgendBord_Click", null, EventArgs.Empty);
                Assert.True(Algemeen.mAniFinished);
                Assert.Equal(2, lForm.mBordOgl.mBordOld.mBordNummer);
                Assert.Equal(pModusAanHetEind, lForm.mBordOgl.mHoofdModus.mHoofdModusType);
            }
        }
    }
}
