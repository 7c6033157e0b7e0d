/*
 * Starts the real main window through TestOmgeving and drives it the way a user would, by calling
 * its private mouse and click handlers with synthetic events. The helpers turn a board point into
 * a GL control pixel with the form's model-view and projection matrices, so clicks land on the
 * pieces, squares and action balls that BordOgl draws. Each test runs inside a TestOmgeving scope
 * given a game mode. Results are read back from the database through DbaseVulDataTable and from
 * the form's fields. Some tests put static settings back after asserting on them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Garlenor;
using OpenTK;
using Xunit;

namespace Garlenor.Tests
{
    /// <summary>
    /// The main window as the program starts it (xvfb): start, picking and unprojection against
    /// BordOgl's ids and positions, a local game played through the window's mouse handlers, the
    /// end of a game, and the view kept in the settings.
    /// </summary>
    public class MainformTests
    {
        /// <summary>The pixel of the GL control under the board point (x, y, z).</summary>
        private static Point Scherm(MainformGarlenor pForm, double x, double y, double z)
        {
            // With OpenTK's row-vector convention, mModelView * mProjectie applies model-view
            // first and then projection, so a board point goes straight to clip space.
            Matrix4 lMatrix = TestOmgeving.Veld<Matrix4>(pForm, "mModelView") * TestOmgeving.Veld<Matrix4>(pForm, "mProjectie");
            Vector4 lClip = Vector4.Transform(new Vector4((float)x, (float)y, (float)z, 1), lMatrix);
            Size lGrootte = TestOmgeving.Veld<GLControl>(pForm, "glControl1").ClientSize;
            // The perspective divide gives normalised coordinates from -1 to 1, which are mapped
            // to pixels; y is flipped because window rows grow downward. For example, on an 800 by
            // 600 control a point with x/w = 0 and y/w = 0.5 lands at pixel (400, 150).
            return new Point((int)Math.Round((lClip.X / lClip.W + 1) / 2 * lGrootte.Width),
                (int)Math.Round((1 - lClip.Y / lClip.W) / 2 * lGrootte.Height));
        }

        private static Point SchermVeld(MainformGarlenor pForm, int pX, int pY, double pZ)
        {
            double x = 0, y = 0;
            // GetXy fills x and y with the board-space centre of square (pX, pY); pZ picks the
            // height, such as the top of a piece or the board surface at 0.
            pForm.mBordOgl.GetXy(pX, pY, ref x, ref y);
            return Scherm(pForm, x, y, pZ);
        }

        /// <summary>The centre of the action ball of square pX, pY in stand pStand (BordOgl.MaakActieBal).</summary>
        private static Point SchermActieBal(MainformGarlenor pForm, int pX, int pY, int pStand)
        {
            BordOgl lBordOgl = pForm.mBordOgl;
            double x = 0, y = 0;
            lBordOgl.GetXy(pX, pY, ref x, ref y);
            // Stand 0 points along +y and the angle shrinks by 60 degrees per stand. For stand 5
            // it is 90 - 300 = -210 degrees, a direction of (-0.866, 0.5); stand 4 gives -150
            // degrees, or (-0.866, -0.5).
            double lHoek = (90 - 60 * pStand) * Math.PI / 180;
            // The ball centre lies half a piece length out from the square's centre in that
            // direction, at half the piece height plus 0.02.
            return Scherm(pForm, x + Math.Cos(lHoek) * lBordOgl.mStukL / 2, y + Math.Sin(lHoek) * lBordOgl.mStukL / 2, lBordOgl.mStukH / 2 + 0.02);
        }

        private static void Klik(MainformGarlenor pForm, Point pPunt)
        {
            // The same arguments go to move, down and up in the order a real click produces them,
            // so any handler that uses the last move position sees this pixel.
            MouseEventArgs lArgs = new MouseEventArgs(MouseButtons.Left, 1, pPunt.X, pPunt.Y, 0);
            TestOmgeving.Roep(pForm, "glControl1_MouseMove", null, lArgs);
            TestOmgeving.Roep(pForm, "glControl1_MouseDown", null, lArgs);
            TestOmgeving.Roep(pForm, "glControl1_MouseUp", null, lArgs);
        }

        [Fact]
        public void Start_BordUitInstellingen_DoorgaanZonderLoginKiestLokaal()
        {
            using (new TestOmgeving(0))
            {
                // A 7 by 6 size is written to the settings file, and the in-memory values are then
                // set to 5 by 4. The 7 and 6 asserted below can therefore only come from the file
                // read at start-up.
                ConfiguratieUserSettings.mXMax = 7;
                ConfiguratieUserSettings.mYMax = 6;
                ConfiguratieUserSettings.WriteUserConfiguratieToFile();
                ConfiguratieUserSettings.mXMax = 5;
                ConfiguratieUserSettings.mYMax = 4;
                try
                {
                    MainformGarlenor lForm = TestOmgeving.StartVenster();
                    Assert.Equal(7, Bord.mXMax);
                    Assert.Equal(6, Bord.mYMax);
                    Assert.Equal(8, lForm.mBordOgl.mBord.GetStukkenUitMVeld().Count);

                    Form lLogin = Application.OpenForms["DlgLogin"];
                    Assert.NotNull(lLogin);
                    Assert.Equal('*', ((TextBox)lLogin.Controls["textBoxPassword"]).PasswordChar);
                    TestOmgeving.Roep(lLogin, "buttonDoorgaanZonderLogin_Click", null, EventArgs.Empty);
                    // Going on without a login must leave mSpelModus at 2, the mode the other
                    // tests here pass to TestOmgeving, and no start-up dialog open.
                    Assert.Equal(2, ManierVanSpelenClass.mSpelModus);
                    Assert.Null(Application.OpenForms["DlgOpstarten"]);
                }
                finally
                {
                    ConfiguratieUserSettings.mXMax = 5;
                    ConfiguratieUserSettings.mYMax = 4;
                }
            }
        }

        [Fact]
        public void SelectAtEnGet2Dto3D_VindenStukVeldEnPunt()
        {
            using (new TestOmgeving(2))
            {
                MainformGarlenor lForm = TestOmgeving.StartVenster();
                BordOgl lBordOgl = lForm.mBordOgl;

                // SelectAt returns the id of the object under a pixel. At the top of the piece on
                // square (0, 0) this is the piece id from Algemeen.GetStukId, and at board height
                // on the empty square (2, 1) it is BordOgl's square id.
                Assert.Equal(Algemeen.GetStukId(0, 0), lForm.SelectAt(SchermVeld(lForm, 0, 0, lBordOgl.mStukH / 2).X, SchermVeld(lForm, 0, 0, lBordOgl.mStukH / 2).Y));
                Point lLeeg = SchermVeld(lForm, 2, 1, 0);
                Assert.Equal(lBordOgl.GetVeldId(2, 1), lForm.SelectAt(lLeeg.X, lLeeg.Y));
                // The corner pixel (0, 0) hits nothing drawn and gives 0.
                Assert.Equal(0, lForm.SelectAt(0, 0));

                double x = 0, y = 0;
                lBordOgl.GetXy(2, 1, ref x, ref y);
                // get2Dto3D works as the inverse of Scherm: the pixel of square (2, 1) at height 0
                // must unproject to within 0.05 of that square's centre and to within 0.001 of the
                // board plane.
                Vector3 lPunt = lForm.get2Dto3D(lLeeg.X, lLeeg.Y);
                Assert.InRange(lPunt.X, x - 0.05, x + 0.05);
                Assert.InRange(lPunt.Y, y - 0.05, y + 0.05);
                Assert.InRange(lPunt.Z, -0.001, 0.001);
            }
        }

        [Fact]
        public void LokaalSpel_ZettenMetDeMuisWordenOpgeslagenEnDeBeurtWisselt()
        {
            using (new TestOmgeving(2))
            {
                MainformGarlenor lForm = TestOmgeving.StartVenster();
                DlgSpellenLokaal lDlg = new DlgSpellenLokaal();
                lDlg.Show();
                // A new local game is made through the dialog's own button, read into Algemeen and
                // opened on the board. WachtOpAnimatie lets the opening animation finish before
                // any click.
                TestOmgeving.Roep(lDlg, "buttonNieuwSpel_Click", null, EventArgs.Empty);
                Algemeen.LeesDitSpel();
                lForm.OpenSpel();
                TestOmgeving.WachtOpAnimatie();

                // White: the piece on (1,0), then its ball on (2,0) in stand 5.
                Klik(lForm, SchermVeld(lForm, 1, 0, lForm.mBordOgl.mStukH / 2));
                // Clicking a piece must fill the mode's action array, which provides the action
                // balls the next click aims at.
                Assert.True(lForm.mBordOgl.mHoofdModus.ModusArrayActiesGevuld());
                Klik(lForm, SchermActieBal(lForm, 2, 0, 5));
                Assert.IsType<Stuk>(lForm.mBordOgl.mBord.mVeld[2, 0]);
                Assert.Equal(Kleur.Zwart, lForm.mBordOgl.mBord.mKleurAanZet);

                // Black: the piece on (0,2) to (1,2) in stand 4.
                Klik(lForm, SchermVeld(lForm, 0, 2, lForm.mBordOgl.mStukH / 2));
                Klik(lForm, SchermActieBal(lForm, 1, 2, 4));

                // The first row of LaatsteBord is the newest stored board. Two moves give board
                // number 2 of type Zet, and the turn returns to login 46, both in memory and in
                // the game's row.
                DataTable lBorden = new DbaseVulDataTable().LaatsteBord();
                Assert.Equal("2", lBorden.Rows[0]["BordNummer"].ToString());
                Assert.Equal("Zet", lBorden.Rows[0]["ActieType"].ToString());
                Assert.Equal("ZSt023ZSt124", lBorden.Rows[0]["Actie"].ToString());
                Assert.Equal(46, Algemeen.mWieAanZetId);
                Assert.Equal("46", new DbaseVulDataTable().GetDitSpel().Rows[0]["WieAanZetId"].ToString());

                // Opened again, the game shows the position after the last move, white to move.
                lForm.OpenSpel();
                TestOmgeving.WachtOpAnimatie();
                // Reopening rebuilds the board from the stored boards, so Black's piece is found
                // on (1, 2) rather than (0, 2), with White to move.
                Assert.IsType<Stuk>(lForm.mBordOgl.mBord.mVeld[1, 2]);
                Assert.Null(lForm.mBordOgl.mBord.mVeld[0, 2]);
                Assert.Equal(Kleur.Wit, lForm.mBordOgl.mBord.mKleurAanZet);
            }
        }

        [Fact]
        public void GeenActieVoorDeTegenpartij_EindigtHetSpelMetPunten()
        {
            using (TestOmgeving lOmgeving = new TestOmgeving(2))
            {
                MainformGarlenor lForm = TestOmgeving.StartVenster();
                // The turn is set before the game is created. The new game's board is then
                // overwritten with a fixed position in which, as the asserts show, White's first
                // move leaves Black without an action.
                Algemeen.mWieAanZetId = 46;
                Spel.ZetNieuwSpelInDatabase(46, 47, 900);
                new DbaseZonderDataTable().UitnodigingUpdateNieuwBord("WWSt100<");
                Algemeen.LeesDitSpel();
                lForm.OpenSpel();
                TestOmgeving.WachtOpAnimatie();

                Klik(lForm, SchermVeld(lForm, 1, 0, lForm.mBordOgl.mStukH / 2));
                Klik(lForm, SchermActieBal(lForm, 2, 0, 5));
                // The wait gives the end-of-game handling time to show its message and write the
                // result.
                TestOmgeving.Wacht(200);

                // The message must name White as winner with 1 point, the game row must hold
                // status Einde with points 1 and 0, and the board must leave play.
                Assert.Contains(lOmgeving.mMeldingen, m => m != null && m.Contains("Geen zet mogelijk, wit wint.") && m.Contains("Wit 1 punten"));
                DataRow lSpel = new DbaseVulDataTable().GetDitSpel().Rows[0];
                Assert.Equal("Einde", lSpel["Status"].ToString());
                Assert.Equal("1", lSpel["PuntenSpeler1"].ToString());
                Assert.Equal("0", lSpel["PuntenSpeler2"].ToString());
                Assert.Equal(HoofdModusType.BordNietActief, lForm.mBordOgl.mHoofdModus.mHoofdModusType);
            }
        }

        [Fact]
        public void Spellen_LaatsteRijEnHetSpelOpHetBordVerwijderd_ProgrammaGaatDoorZonderSpel()
        {
            using (new TestOmgeving(2))
            {
                MainformGarlenor lForm = TestOmgeving.StartVenster();
                // Three games are created between 46 and 47; each call needs the turn set first.
                for (int i = 0; i < 3; i++)
                {
                    Algemeen.mWieAanZetId = 46;
                    Spel.ZetNieuwSpelInDatabase(46, 47, 900);
                }
                Algemeen.LeesDitSpel(); // the newest game, on the board
                lForm.OpenSpel();
                TestOmgeving.WachtOpAnimatie();
                // The id of the newest game, the one on the board, is kept to work out which row
                // should remain.
                int lSpelOpBord = Algemeen.mSpelId;

                Exception lFout = null;
                string lOverigeSpellen = "";
                // The handler is registered before the menu item is invoked, so it runs once the
                // games dialog appears. Any exception inside it is stored and checked afterwards,
                // and the dialog is closed in every case.
                TestOmgeving.ZodraOpen("DlgSpellenLokaal", delegate (Form lDlg)
                {
                    DataGridView lGrid = TestOmgeving.Veld<DataGridView>(lDlg, "dataGridViewMijnSpellen");
                    try
                    {
                        // With three games, row index 2 holds the oldest; the asserts show that a
                        // click in column 5 removes that row's game. The wait lets the grid
                        // refresh before the next click.
                        TestOmgeving.KlikOpCel(lGrid, 5, 2); // the last row: the oldest game
                        TestOmgeving.Wacht(100);
                        TestOmgeving.KlikOpCel(lGrid, 5, 0); // the game on the board
                        TestOmgeving.Wacht(100);
                        foreach (DataGridViewRow lRij in lGrid.Rows) lOverigeSpellen += lRij.Cells[0].Value + ";";
                    }
                    catch (Exception e) { lFout = e; }
                    lDlg.Close();
                });
                TestOmgeving.Roep(lForm, "menuItemSpellen_Click", null, EventArgs.Empty);

                Assert.Null(lFout);
                // With game ids n-2, n-1 and n, removing the oldest and the newest leaves n-1. For
                // example, ids 7, 8 and 9 leave "8;".
                Assert.Equal((lSpelOpBord - 1) + ";", lOverigeSpellen);
                Assert.Equal(1, new DbaseVulDataTable().GetMijnSpellen(46).Rows.Count);
                // Removing the game on the board must clear mSpelId to 0, make the board inactive
                // and set the info label to Lokaal.
                Assert.Equal(0, Algemeen.mSpelId);
                Assert.Equal(HoofdModusType.BordNietActief, lForm.mBordOgl.mHoofdModus.mHoofdModusType);
                Assert.Equal("Lokaal", TestOmgeving.Veld<Label>(lForm, "labelSpelInfo").Text);
            }
        }

        [Fact]
        public void LokaalSpel_DeKantDieAanZetIsGeeftOp()
        {
            using (TestOmgeving lOmgeving = new TestOmgeving(2))
            {
                MainformGarlenor lForm = TestOmgeving.StartVenster();
                string[] lEinde = new string[2];
                // Two games end by resigning. In the first, White resigns at once; in the second,
                // White moves first, so Black is to move and resigns.
                for (int i = 0; i < 2; i++)
                {
                    Algemeen.mWieAanZetId = 46;
                    Spel.ZetNieuwSpelInDatabase(46, 47, 900);
                    Algemeen.LeesDitSpel();
                    lForm.OpenSpel();
                    TestOmgeving.WachtOpAnimatie();
                    if (i == 1)
                    {
                        // White's first move: Black is to move.
                        Klik(lForm, SchermVeld(lForm, 1, 0, lForm.mBordOgl.mStukH / 2));
                        Klik(lForm, SchermActieBal(lForm, 2, 0, 5));
                    }
                    TestOmgeving.Roep(lForm, "buttonOpgeven_Click", null, EventArgs.Empty);
                    DataRow lSpel = new DbaseVulDataTable().GetDitSpel().Rows[0];
                    // Each entry joins both players' statuses and points with '|', so an empty
                    // part means that player did not resign.
                    lEinde[i] = lSpel["StatusSpeler1"] + "|" + lSpel["StatusSpeler2"] + "|" + lSpel["PuntenSpeler1"] + "|" + lSpel["PuntenSpeler2"];
                }

                // The side that resigns gets 0 points and the other side 4. In the first game that
                // is Wit 0 and Zwart 4, stored as Opgegeven||0|4.
                Assert.Contains("Einde spel. Wit geeft op.\r\nWit 0 punten\r\nZwart 4 punten", lOmgeving.mMeldingen);
                Assert.Equal("Opgegeven||0|4", lEinde[0]);
                Assert.Contains("Einde spel. Zwart geeft op.\r\nWit 4 punten\r\nZwart 0 punten", lOmgeving.mMeldingen);
                Assert.Equal("|Opgegeven|4|0", lEinde[1]);
            }
        }

        [Fact]
        public void AlgemeneInstellingen_BordmaatGeenGetal_GeeftEenMelding()
        {
            using (TestOmgeving lOmgeving = new TestOmgeving(2))
            {
                lOmgeving.mAntwoord = DialogResult.OK;
                DlgAlgemeneInstellingen lDlg = new DlgAlgemeneInstellingen();
                lDlg.Show();
                lDlg.Controls["textBoxAantalVeldenX"].Text = "zeven";
                TestOmgeving.Roep(lDlg, "buttonAanpassenBordXY_Click", null, EventArgs.Empty);
                Assert.Contains("Breedte en diepte moeten hele getallen van 0 tot en met 255 zijn", lOmgeving.mMeldingen);
                // mXMax staying at 5 shows that the refused width was not stored.
                Assert.Equal(5, ConfiguratieUserSettings.mXMax);
            }
        }

        [Fact]
        public void KantelenEnZoomen_BlijvenInDeInstellingen()
        {
            using (new TestOmgeving(2))
            {
                MainformGarlenor lForm = TestOmgeving.StartVenster();
                double lRotX = ConfiguratieUserSettings.mRotX;
                double lZoom = ConfiguratieUserSettings.mZoom;
                // The new HoofdModusBordBewegen is not kept; it is made only for its effect on
                // mBordOgl, after which the mouse events below move the view instead of picking.
                new HoofdModusBordBewegen(lForm.mBordOgl);
                // A 50-pixel drag downward with the left button and one wheel notch of 120 follow.
                // The asserts expect them to add 5 to mRotX and to multiply mZoom by 1.1.
                TestOmgeving.Roep(lForm, "glControl1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                TestOmgeving.Roep(lForm, "glControl1_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 100, 150, 0));
                TestOmgeving.Roep(lForm, "glControl1_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 150, 0));
                TestOmgeving.Roep(lForm, "glControl1_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 100, 150, 120));
                // The form is closed before the settings file is read back, and the asserts expect
                // the new tilt and zoom to be found there.
                lForm.Close();

                // Zeroing the values first makes sure that what is compared was read from the file
                // and not left over in memory.
                ConfiguratieUserSettings.mRotX = 0;
                ConfiguratieUserSettings.mZoom = 0;
                ConfiguratieUserSettings.ReadUserConfiguratieBestand();
                Assert.Equal(lRotX + 5, ConfiguratieUserSettings.mRotX, 3);
                Assert.Equal(lZoom * 1.1, ConfiguratieUserSettings.mZoom, 3);
                ConfiguratieUserSettings.mRotX = lRotX;
                ConfiguratieUserSettings.mZoom = lZoom;
            }
        }
    }
}
