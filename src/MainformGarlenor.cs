/*
 * Drives the main game window: it restores the saved window layout, links itself to the static
 * game classes and runs three timers that animate stored moves, poll the server for the opponent's
 * moves and messages, and count down my clock. Menu items swap the board's active HoofdModus, open
 * dialogs or position files, and step through the stored boards of a game. A completed move comes
 * back through ActieAfgerond, which stores it and passes the turn; mBordOld is kept as the
 * position before the next move. Shared game state lives in the static Algemeen, EindeSpel and
 * ConfiguratieUserSettings fields. The OpenGL part sets up lighting and textures once, builds the
 * camera from the user settings, and draws, picks and unprojects mouse points.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Garlenor
{
    /// <summary>
    /// The main window: the 3D board in SplitContainer1.Panel2, the game information in Panel1 and
    /// a menu to every dialog. The view (mRotX, mRotY, mRotZ, mZoom) and the window are kept in
    /// ConfiguratieUserSettings.
    /// </summary>
    public partial class MainformGarlenor : Form
    {
        /// <summary>
        /// Owns the board being shown and its active mode; the handlers and timers reach the game
        /// through it, so the constructor creates it before any timer is started.
        /// </summary>
        public BordOgl mBordOgl;
        /// <summary>
        /// Set by InitGl, so that the GL state and textures are loaded once, on the first Redraw or
        /// SelectAt that finds the context ready.
        /// </summary>
        private bool mGlKlaar = false;
        /// <summary>
        /// Set by StartAnimatie and cleared by timerAnimatie_Tick, so NaAnimatie runs once per
        /// started animation, on the first tick after Algemeen.mAniFinished becomes true.
        /// </summary>
        private bool mAnimatieLoopt = false;
        private bool mZetOntvangen = false;
        /// <summary>
        /// Rebuilt by ZetMatrices before each draw, pick and unproject. OpenTK multiplies row
        /// vectors, so mModelView * mProjectie maps board coordinates to clip space.
        /// </summary>
        private Matrix4 mProjectie;
        private Matrix4 mModelView;

        public MainformGarlenor()
        {
            InitializeComponent();

            // The settings file is read first because every following line takes its values from
            // it.
            ConfiguratieUserSettings.ReadUserConfiguratieBestand();
            // Manual placement makes the form use the stored Left and Top instead of a position
            // chosen by Windows Forms.
            StartPosition = FormStartPosition.Manual;
            Left = ConfiguratieUserSettings.mFormLeft;
            Top = ConfiguratieUserSettings.mFormTop;
            Width = ConfiguratieUserSettings.mFormWidth;
            Height = ConfiguratieUserSettings.mFormHeight;
            TopMost = ConfiguratieUserSettings.mStayOnTop;
            splitContainer1.SplitterDistance = ConfiguratieUserSettings.mSplitContainer1SplitterDistance;
            splitContainer1.Panel1Collapsed = ConfiguratieUserSettings.mSplitContainer1Panel1Collapsed;

            // The back references are assigned before the board and its modes are created below.
            DBaseConnector.mMainForm = this;
            HoofdModus.mMainForm = this;
            BordOgl.mMainForm = this;
            DlgLogin.mMainForm = this;
            DlgAlgemeneInstellingen.mMainformGarlenor = this;

            mBordOgl = new BordOgl(null, ConfiguratieUserSettings.mXMax, ConfiguratieUserSettings.mYMax, 1.0);
            // The board starts inactive. The mode object is not kept here; the mouse handlers
            // reach the active mode through mBordOgl.mHoofdModus.
            new HoofdModusBordNietActief(mBordOgl);
            mBordOgl.BeginBord5x4();
            // Brings the combo box in line with the stored play mode.
            SetSpelModusInComboBoxSpelModus(ManierVanSpelenClass.mSpelModus);
            dataGridViewBerichten.Visible = ConfiguratieUserSettings.mDlgBerichtEnChatTonen;
            panelBerichten.Visible = ConfiguratieUserSettings.mDlgBerichtEnChatTonen;
            // The timers start last because their tick handlers use mBordOgl and the settings read
            // above.
            timerAnimatie.Start();
            timerServer.Start();
            timerKlok.Start();
        }

        private void MainformGarlenor_Load(object sender, EventArgs e)
        {
            ToonSpelInfo();
            // The welcome dialog is modal, so it is closed before the Shown event runs and the
            // login appears.
            new DlgWelkomstBoodschapOfNiet().ShowDialog(this);
        }

        private void MainformGarlenor_Shown(object sender, EventArgs e)
        {
            // Not modal: Mono ignores the closing of a form that a modal dialog has disabled, and
            // the login closes the splash.
            DlgLogin lDlgLogin = new DlgLogin();
            // When the login closes, the game info is refreshed and, in online mode (0) with a
            // login id, the game list opens at once.
            lDlgLogin.FormClosed += delegate
            {
                ToonSpelInfo();
                if (ManierVanSpelenClass.mSpelModus == 0 && Algemeen.mLoginId > 0)
                {
                    menuItemSpellen_Click(null, null);
                }
            };
            lDlgLogin.Show(this);
            // A position file named at startup is opened while the non-modal login is already
            // showing.
            if (Algemeen.mStartupBordFile != null)
            {
                OpenStelling(Algemeen.mStartupBordFile);
            }
        }

        private void MainformGarlenor_FormClosing(object sender, FormClosingEventArgs e)
        {
            OpslaanUserConfigLocalSettings();
        }

        public void OpslaanUserConfigLocalSettings()
        {
            // Only in the Normal state are Left, Top, Width and Height the restored bounds; the
            // bounds of a maximized or minimized window are not stored.
            if (WindowState == FormWindowState.Normal)
            {
                ConfiguratieUserSettings.mFormLeft = Left;
                ConfiguratieUserSettings.mFormTop = Top;
                ConfiguratieUserSettings.mFormWidth = Width;
                ConfiguratieUserSettings.mFormHeight = Height;
            }
            // The splitter and collapsed state are stored in every window state.
            ConfiguratieUserSettings.mSplitContainer1SplitterDistance = splitContainer1.SplitterDistance;
            ConfiguratieUserSettings.mSplitContainer1Panel1Collapsed = splitContainer1.Panel1Collapsed;
            ConfiguratieUserSettings.WriteUserConfiguratieToFile();
        }

        public void SetSpelModusInComboBoxSpelModus(int pSpelModus)
        {
            // Play mode 2 (local) is list entry 1; every other mode shows entry 0. Changing
            // SelectedIndex raises SelectedIndexChanged, which writes the mode back through the
            // inverse mapping.
            comboBoxSpelModus.SelectedIndex = (pSpelModus == 2) ? 1 : 0;
        }

        private void comboBoxSpelModus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entry 1 gives mode 2 (local) and any other index gives mode 0 (online), which the
            // timers and BordNeemtZetten test.
            ManierVanSpelenClass.mSpelModus = (comboBoxSpelModus.SelectedIndex == 1) ? 2 : 0;
        }

        #region Menu
        private void menuItemLogin_Click(object sender, EventArgs e)
        {
            new DlgLogin().ShowDialog(this);
            ToonSpelInfo();
        }

        private void menuItemLogins_Click(object sender, EventArgs e)
        {
            new DlgLoginOverzicht().ShowDialog(this);
        }

        private void menuItemSpellen_Click(object sender, EventArgs e)
        {
            // The game on the board is remembered, and mSpelId is cleared so that a value above 0
            // after the dialog means the dialog chose a game.
            int lSpelIdOpBord = Algemeen.mSpelId;
            Algemeen.mSpelId = 0;
            // Local mode lists local games; online, a login is needed first, and without one the
            // login dialog opens instead.
            if (ManierVanSpelenClass.mSpelModus == 2)
            {
                new DlgSpellenLokaal().ShowDialog(this);
            }
            else if (Algemeen.mLoginId > 0)
            {
                new DlgSpelerSpelOverzicht().ShowDialog(this);
            }
            else
            {
                new DlgLogin().ShowDialog(this);
            }
            if (Algemeen.mSpelId > 0)
            {
                // A chosen game, for example mSpelId 12, is read and opened with the animation of
                // its last move.
                Algemeen.LeesDitSpel();
                OpenSpel();
            }
            else if (lSpelIdOpBord > 0)
            {
                // Nothing chosen: the game on the board stays, with its own values, unless it was deleted.
                Algemeen.mSpelId = lSpelIdOpBord;
                // The remembered game is read again; no rows means it no longer exists, and the
                // board goes inactive.
                Algemeen.mDataTableDitSpel = new DbaseVulDataTable().GetDitSpel();
                if (Algemeen.mDataTableDitSpel.Rows.Count > 0)
                {
                    Algemeen.VulGlobalSpelVariabelen();
                    return;
                }
                Algemeen.mSpelId = 0;
                new HoofdModusBordNietActief(mBordOgl);
                ToonSpelInfo();
            }
        }

        private void menuItemResultaten_Click(object sender, EventArgs e)
        {
            new DlgSpelResultaten().ShowDialog(this);
        }

        private void menuItemAlgemeneInstellingen_Click(object sender, EventArgs e)
        {
            new DlgAlgemeneInstellingen().ShowDialog(this);
        }

        private void menuItemWelkomstBoodschap_Click(object sender, EventArgs e)
        {
            new DlgWelkomstBoodschap().ShowDialog(this);
        }

        private void menuItemSpelen_Click(object sender, EventArgs e)
        {
            // The mode type is set before the active mode is created, in the same order as in
            // OpenSpel and NaAnimatie.
            HoofdModus.mModusType = ModusType.ZetSlagBlok;
            new HoofdModusActieBallen(mBordOgl);
            Redraw();
        }

        private void menuItemBordBewegen_Click(object sender, EventArgs e)
        {
            new HoofdModusBordBewegen(mBordOgl);
        }

        private void menuItemVrijZetten_Click(object sender, EventArgs e)
        {
            new HoofdModusVrijZetten(mBordOgl);
            Redraw();
        }

        private void menuItemBordNietActief_Click(object sender, EventArgs e)
        {
            new HoofdModusBordNietActief(mBordOgl);
            Redraw();
        }

        private void menuItemBeginStelling_Click(object sender, EventArgs e)
        {
            mBordOgl.BeginBord5x4();
            Redraw();
        }

        private void menuItemToetsCombinaties_Click(object sender, EventArgs e)
        {
            new DlgToetsCombinaties().ShowDialog(this);
        }

        private void menuItemStellingOpenen_Click(object sender, EventArgs e)
        {
            OpenFileDialog lDialog = new OpenFileDialog();
            // The first filter entry lists position files; the second lists all files.
            lDialog.Filter = "Garlenor stelling (*.garlenorStelling)|*.garlenorStelling|Alle bestanden (*.*)|*.*";
            if (lDialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenStelling(lDialog.FileName);
            }
        }

        private void menuItemStellingOpslaan_Click(object sender, EventArgs e)
        {
            SaveFileDialog lDialog = new SaveFileDialog();
            lDialog.DefaultExt = "garlenorStelling";
            lDialog.Filter = "Garlenor stelling (*.garlenorStelling)|*.garlenorStelling";
            if (lDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A position file holds only the board; a game file below is written through
                // mSpel, which OpenSpel creates.
                Spel.WriteBordToFile(mBordOgl.mBord, lDialog.FileName);
            }
        }

        private void menuItemSpelOpslaan_Click(object sender, EventArgs e)
        {
            SaveFileDialog lDialog = new SaveFileDialog();
            lDialog.DefaultExt = "garlenorSpel";
            lDialog.Filter = "Garlenor spel (*.garlenorSpel)|*.garlenorSpel";
            if (lDialog.ShowDialog(this) == DialogResult.OK)
            {
                mBordOgl.mSpel.WriteSpelToFile(mBordOgl.mBord, lDialog.FileName);
            }
        }

        /// <summary>
        /// Steps back through the stored boards of the game, down to the first one (number 0). The
        /// board takes no moves while an earlier position is shown.
        /// </summary>
        private void menuItemVorigBord_Click(object sender, EventArgs e)
        {
            // For example, with mBordOld at number 3 the board of number 2 is read; at number 0 or
            // without a game nothing happens.
            if (Algemeen.mSpelId == 0 || mBordOgl.mBordOld.mBordNummer <= 0)
            {
                return;
            }
            mBordOgl.ReadVorigBordUitDatabase();
            // The mode is set to inactive before the animation of the stored move starts.
            new HoofdModusBordNietActief(mBordOgl);
            StartAnimatie();
        }

        private void menuItemVolgendBord_Click(object sender, EventArgs e)
        {
            if (Algemeen.mSpelId == 0)
            {
                return;
            }
            // The highest stored board number of the game bounds the forward step; for example,
            // with last number 7 and mBordOld at 7 nothing happens.
            int lLaatsteBordNummer = mBordOgl.mBord.MaxBordNummerUitSpelDatabase();
            if (mBordOgl.mBordOld.mBordNummer >= lLaatsteBordNummer)
            {
                return;
            }
            mBordOgl.ReadVolgendBordUitDatabase();
            // Back at the last board: the board takes moves again as OpenSpel decides.
            if (mBordOgl.mBordOld.mBordNummer == lLaatsteBordNummer && BordNeemtZetten())
            {
                HoofdModus.mModusType = ModusType.ZetSlagBlok;
                new HoofdModusActieBallen(mBordOgl);
            }
            StartAnimatie();
        }

        /// <summary>
        /// Opens a position file on a fresh board; a file that is no position file is refused by
        /// Spel.ReadBordStringFromFile with a message.
        /// </summary>
        public void OpenStelling(string pFileNaam)
        {
            // An empty string is the refusal of ReadBordStringFromFile.
            string lBordString = Spel.ReadBordStringFromFile(pFileNaam);
            if (lBordString == "")
            {
                return;
            }
            // A fresh board of the static size receives the position, and it replaces
            // mBordOgl.mBord only once it has been filled.
            Bord lBord = new Bord(Bord.mXMax, Bord.mYMax);
            Spel.ReadBordUitString(lBord, lBordString);
            mBordOgl.mBord = lBord;
            // The loaded board starts without a current action.
            lBord.InitGeenActie(mBordOgl);
            // The loaded position becomes mBordOld, the position a next completed move will be
            // stored against.
            mBordOgl.mBordOld = new Bord(lBord, Bordconstr_BordNummer.dummy);
            Redraw();
        }

        /// <summary>
        /// Free placement: the keys of Parameters/ToetsCombinaties.txt act on the square or piece
        /// under the mouse.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true ends the key's processing, so in free placement the arrow and letter
            // keys do not reach menus or move the focus.
            if (mBordOgl.mHoofdModus.mHoofdModusType == HoofdModusType.VrijZetten && VrijZettenToets(keyData))
            {
                Redraw();
                return true;
            }
            // In every other mode, and for keys not handled, the base form processing runs as
            // usual.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public bool VrijZettenToets(Keys pToets)
        {
            // keyData includes the modifier keys, so Shift+W or Ctrl+Delete match no case and
            // return false.
            switch (pToets)
            {
                case Keys.W: mBordOgl.DoNewStuk(true); return true;
                case Keys.Z: mBordOgl.DoNewStuk(false); return true;
                case Keys.Delete: mBordOgl.DoDeletePieceOrDecrement(); return true;
                case Keys.Left: mBordOgl.DoTurnLeftRight(false); return true;
                case Keys.Right: mBordOgl.DoTurnLeftRight(true); return true;
                case Keys.K: mBordOgl.DoChangeColor(); return true;
                case Keys.G: mBordOgl.DoNewZerk(); return true;
                case Keys.S: mBordOgl.DoZerkToStuk(); return true;
            }
            return false;
        }
        #endregion Menu

        #region Spel
        /// <summary>
        /// Reads the game in Algemeen.mSpelId: its last stored board is the position before the last
        /// move, which is played again (AniZetStart); the timer ends it with AniZetStop.
        /// </summary>
        public void OpenSpel()
        {
            // LeesDitSpel does not set the status: it is read here from the game just read.
            Algemeen.mStatusSpel = Algemeen.mDataTableDitSpel.Rows[0]["Status"].ToString();
            // A status of exactly "Einde" marks the game as ended, which stops both timers from
            // acting on it.
            EindeSpel.mEindeSpelGezet = Algemeen.mStatusSpel == "Einde";
            // A new game starts with my draw offer unchecked on screen.
            checkBoxRemise.Checked = false;
            // The board is read before the new Spel is initialised from it.
            mBordOgl.ReadBordUitDatabase();
            mBordOgl.mSpel = new Spel();
            mBordOgl.mSpel.InitBordInSpel(mBordOgl.mBord);
            HoofdModus.mModusType = ModusType.ZetSlagBlok;
            if (BordNeemtZetten())
            {
                new HoofdModusActieBallen(mBordOgl);
            }
            else
            {
                new HoofdModusBordNietActief(mBordOgl);
            }
            // The stored move is played; NaAnimatie sets the colour to move when the timer sees it
            // finished.
            StartAnimatie();
        }

        /// <summary>
        /// Plays the stored move of the board just read; the timer ends it with AniZetStop.
        /// </summary>
        private void StartAnimatie()
        {
            mBordOgl.AniZetStart();
            // mAniRunning follows Algemeen.mAniFinished as AniZetStart leaves it; when it is
            // already finished, the next timer tick goes straight to NaAnimatie.
            mBordOgl.mAniRunning = !Algemeen.mAniFinished;
            // The timer only runs NaAnimatie while this flag is set.
            mAnimatieLoopt = true;
            Redraw();
        }

        /// <summary>
        /// After the animation of a stored move: the Spel row says who is to move, and the board as
        /// it stands now is the position before the next move.
        /// </summary>
        private void NaAnimatie()
        {
            // The number of the stored board is kept for the new mBordOld made after the animation
            // stops.
            int lBordNummer = mBordOgl.mBordOld.mBordNummer;
            mBordOgl.AniZetStop();
            // The colour to move is derived from player 1's id and colour and the id of the player
            // to move, as stored for the game.
            mBordOgl.mBord.mKleurAanZet = KleurSpelerWieAanZet.KleurAanZetUitSpeler(Algemeen.mSpeler1Id, Algemeen.mWieAanZetId, Algemeen.mKleurSpeler1);
            // The stored move is played: the next move's action string starts empty.
            mBordOgl.mBord.mActieTypeString = null;
            mBordOgl.mBord.mActieString = null;
            // From here the next completed move is stored against this position, numbered as the
            // stored board.
            OnthoudBordVoorDeZet(lBordNummer);
            ToonSpelInfo();
            if (mZetOntvangen)
            {
                mZetOntvangen = false;
                HoofdModus.mModusType = ModusType.ZetSlagBlok;
                new HoofdModusActieBallen(mBordOgl);
                ControleerGeenActieMogelijk();
            }
        }

        /// <summary>
        /// Locally the board always takes moves; online only when I am to move.
        /// </summary>
        private bool BordNeemtZetten()
        {
            return ManierVanSpelenClass.mSpelModus == 2 || IkBenAanZet();
        }

        private bool IkBenAanZet()
        {
            // Needs an open game that has not ended and the turn id equal to my login id; with no
            // game (mSpelId 0) it is false.
            return Algemeen.mSpelId > 0 && !EindeSpel.mEindeSpelGezet && Algemeen.mWieAanZetId == Algemeen.mLoginId;
        }

        /// <summary>
        /// The board as it stands is the position before the next move, after stored board
        /// pBordNummer.
        /// </summary>
        private void OnthoudBordVoorDeZet(int pBordNummer)
        {
            // A new Bord built from the current one, so that further changes to mBord during the
            // next move do not alter the position stored as "before".
            mBordOgl.mBordOld = new Bord(mBordOgl.mBord, Bordconstr_BordNummer.dummy);
            mBordOgl.mBordOld.mBordNummer = pBordNummer;
        }

        /// <summary>
        /// Called by a Modus when a move is complete: the move is stored with the position before
        /// and after it, and the turn passes. When the side to move then has no action left, the game
        /// ends.
        /// </summary>
        public void ActieAfgerond()
        {
            Bord lBord = mBordOgl.mBord;
            Bord lBordVoor = mBordOgl.mBordOld;
            // The action strings of the move travel with the position before it, and the current
            // board starts the next move with none.
            lBordVoor.mActieTypeString = lBord.mActieTypeString;
            lBordVoor.mActieString = lBord.mActieString;
            lBord.mActieTypeString = null;
            lBord.mActieString = null;

            // The turn passes to the other colour, and the player id to move is derived from it
            // before it is stored in the database.
            lBord.mKleurAanZet = KleurSpelerWieAanZet.AndereKleur(lBord.mKleurAanZet);
            KleurSpelerWieAanZet.WieAanZetIdUitKleurAanZet(lBord.mKleurAanZet);
            DbaseZonderDataTable lDbase = new DbaseZonderDataTable();
            // The database row holds the position before the move, its action strings and the
            // position after it as a string.
            lDbase.InsertBordMetActie(lBordVoor, Spel.BordNaarStringConversie(lBord));
            lDbase.UpdateWieAanZet(Algemeen.mSpelId, Algemeen.mWieAanZetId);

            // The new before-position gets the next number; for example, a move made after board 4
            // leaves mBordOld at number 5.
            OnthoudBordVoorDeZet(lBordVoor.mBordNummer + 1);
            ToonSpelInfo();

            // Mode 0 is online play.
            if (ManierVanSpelenClass.mSpelModus == 0)
            {
                // Online the opponent is to move: my clock is stored, and the board waits for the
                // opponent's move (timerServer).
                SlaKlokOp();
                new HoofdModusBordNietActief(mBordOgl);
            }
            else
            {
                // Locally the other side moves on the same board, so it is checked at once whether
                // that side still has an action.
                ControleerGeenActieMogelijk();
            }
        }

        /// <summary>
        /// The side to move has no action left: the points on the board decide.
        /// </summary>
        private void ControleerGeenActieMogelijk()
        {
            // Points are counted before MijnEindeSpel stores them through UpdatePuntenSpelers.
            if (EindeSpel.IsHetEindeSpelOpHetBord(mBordOgl.mBord))
            {
                mBordOgl.mBord.PuntenPerKleurTelling();
                MijnEindeSpel(new EindeSpelIkKanGeenActieDoen());
            }
        }

        /// <summary>
        /// An end of the game on my side: the text shown, the points and statuses stored, and the
        /// text sent as a message to both players.
        /// </summary>
        private void MijnEindeSpel(EindeSpel pEindeSpel)
        {
            // The flag is set first: the timers and the remise and give-up handlers check it, and
            // the timers keep ticking while the message box below is open.
            EindeSpel.mEindeSpelGezet = true;
            pEindeSpel.MaakEindeSpelTekst();
            // The board takes no more moves once the game has ended.
            new HoofdModusBordNietActief(mBordOgl);
            Redraw();
            pEindeSpel.UpdatePuntenSpelers();
            pEindeSpel.VerstuurChatTekstEindeSpel();
            ToonSpelInfo();
            // The message box comes last, after the points, statuses and chat text have been
            // stored.
            MessageBox.Show(this, pEindeSpel.mMessageBoxTekstEindeSpel);
        }

        /// <summary>
        /// Algemeen.IsErEenActieGedaan, keeping my running clock: the server holds it as stored at
        /// my last move.
        /// </summary>
        private static bool LeesSpelVanDeServer()
        {
            // IsErEenActieGedaan reloads the clock values from the server; my running clock is
            // saved and put back over the stored value.
            int lMijnKlok = Algemeen.mMijnKlokTijdSeconden;
            bool lGezet = Algemeen.IsErEenActieGedaan();
            Algemeen.mMijnKlokTijdSeconden = lMijnKlok;
            return lGezet;
        }

        private void SlaKlokOp()
        {
            if (Algemeen.mLoginId == Algemeen.mSpeler1Id)
            {
                new DbaseZonderDataTable().UpdateKlok(Algemeen.mSpelId, Algemeen.mMijnKlokTijdSeconden, Algemeen.mKlokTijdTegenSpeler);
            }
            else
            {
                new DbaseZonderDataTable().UpdateKlok(Algemeen.mSpelId, Algemeen.mKlokTijdTegenSpeler, Algemeen.mMijnKlokTijdSeconden);
            }
        }

        private void checkBoxRemise_Click(object sender, EventArgs e)
        {
            // Without a game or after the end, the click changes nothing in the database.
            if (Algemeen.mSpelId == 0 || EindeSpel.mEindeSpelGezet)
            {
                return;
            }
            // The end object is built with the new checkbox state before the status is stored.
            EindeSpelIkMaakRemise lRemise = new EindeSpelIkMaakRemise(checkBoxRemise.Checked);
            KleurSpelerWieAanZet.SetStatusSpelerRemise(checkBoxRemise.Checked);
            // My draw offer is stored under my player's status field; unchecking stores an empty
            // status.
            new DbaseZonderDataTable().RemiseSpeler(KleurSpelerWieAanZet.StatusWelkeSpelerStringUitLoginId(), checkBoxRemise.Checked ? "Remise" : "");
            // The statuses of both players are read back, so an offer the opponent made earlier
            // counts too.
            LeesSpelVanDeServer();
            if (Algemeen.mStatusSpeler1 == "Remise" && Algemeen.mStatusSpeler2 == "Remise")
            {
                MijnEindeSpel(lRemise);
            }
        }

        private void buttonOpgeven_Click(object sender, EventArgs e)
        {
            if (Algemeen.mSpelId == 0 || EindeSpel.mEindeSpelGezet)
            {
                return;
            }
            // Points are counted before MijnEindeSpel stores them.
            mBordOgl.mBord.PuntenPerKleurTelling();
            MijnEindeSpel(new EindeSpelIkGeefOp());
        }

        /// <summary>
        /// Online: the opponent's move (the turn id changed on the server) is read and played, and
        /// an end of the game by the opponent is shown. New messages are read when the highest
        /// message id rises.
        /// </summary>
        private void timerServer_Tick(object sender, EventArgs e)
        {
            // While a dialog is open, Algemeen.mSpelId may name a game that is not on the board.
            if (ManierVanSpelenClass.mSpelModus != 0 || Algemeen.mLoginId == 0 || !Enabled)
            {
                return;
            }
            // The highest message id on the server decides whether the message list is read again.
            int lHoogste = Algemeen.GetHoogsteMessageId();
            // The first read after the start fills the list without a sound, also when it is empty.
            if (lHoogste > Algemeen.mHoogsteMessageId || dataGridViewBerichten.DataSource == null)
            {
                // A sound plays only for new messages after the first read, and only when the
                // setting is on.
                if (dataGridViewBerichten.DataSource != null && ConfiguratieUserSettings.mGeluidBijNieuwBericht)
                {
                    Geluid.Bestand(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NieuwBericht.wav"));
                }
                Algemeen.mHoogsteMessageId = lHoogste;
                // LeesBerichten sets the DataSource, so the next ticks read again only when the
                // highest id rises.
                LeesBerichten();
            }

            // A running animation is left alone; the server is checked again on a later tick.
            if (Algemeen.mSpelId == 0 || EindeSpel.mEindeSpelGezet || !Algemeen.mAniFinished)
            {
                return;
            }
            bool lGezet = LeesSpelVanDeServer();
            // The opponent ended the game; an end on my side returns earlier because
            // mEindeSpelGezet is set.
            if (Algemeen.mStatusSpel == "Einde")
            {
                TegenSpelerEindeSpel();
            }
            else if (lGezet)
            {
                // A new move found on the server: the game values are filled again, and the board
                // is read and its move animated.
                Algemeen.VulGlobalSpelVariabelen();
                mBordOgl.ReadBordUitDatabase();
                // When the received move puts me to move, NaAnimatie makes the board take moves
                // once the animation ends.
                mZetOntvangen = IkBenAanZet();
                StartAnimatie();
                // Depending on the settings, the window comes to the front and a sound plays.
                if (ConfiguratieUserSettings.mMeldingZetOntvangenForm)
                {
                    Activate();
                    BringToFront();
                }
                if (ConfiguratieUserSettings.mMeldingZetOntvangenGeluid)
                {
                    Geluid.Bestand(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZetOntvangen.wav"));
                }
            }
            // The info is refreshed on every tick that reaches this point, with or without a move.
            ToonSpelInfo();
        }

        private static string StatusTegenSpeler()
        {
            // Player 1 sees player 2's status, and every other login sees player 1's.
            return (Algemeen.mLoginId == Algemeen.mSpeler1Id) ? Algemeen.mStatusSpeler2 : Algemeen.mStatusSpeler1;
        }

        /// <summary>
        /// The game was ended on the opponent's side: its status tells how.
        /// </summary>
        private void TegenSpelerEindeSpel()
        {
            string lStatusTegenSpeler = StatusTegenSpeler();
            EindeSpel lEinde;
            // The opponent's status selects the end; any other status, an offered draw among them,
            // is taken as a draw.
            if (lStatusTegenSpeler == "Opgegeven")
                lEinde = new EindeSpelTegenSpelerGeeftOp();
            else if (lStatusTegenSpeler == "KlokMaximum")
                lEinde = new EindeSpelTegenSpelerKlokMaximum();
            else if (lStatusTegenSpeler == "GeenActieMogelijk")
                lEinde = new EindeSpelTegenSpelerGeenActieMogelijk();
            else
                lEinde = new EindeSpelTegenSpelerMaaktRemise();
            // The same order as in MijnEindeSpel, except that the points and the chat text are not
            // sent from this side.
            EindeSpel.mEindeSpelGezet = true;
            lEinde.MaakEindeSpelTekst();
            new HoofdModusBordNietActief(mBordOgl);
            ToonSpelInfo();
            MessageBox.Show(this, lEinde.mMessageBoxTekstEindeSpel);
        }

        /// <summary>
        /// My clock runs while I am to move in an online game with a clock; at 0 I lose on time.
        /// </summary>
        private void timerKlok_Tick(object sender, EventArgs e)
        {
            // Only in an online game with a clock that has not ended is the clock shown; otherwise
            // the label is emptied.
            if (ManierVanSpelenClass.mSpelModus != 0 || !Algemeen.mKlokGebruiken || Algemeen.mSpelId == 0 || EindeSpel.mEindeSpelGezet)
            {
                labelKlok.Text = "";
                return;
            }
            if (IkBenAanZet() && Algemeen.mAniFinished)
            {
                Algemeen.mMijnKlokTijdSeconden--;
            }
            labelKlok.Text = "Mijn klok " + Algemeen.mMijnKlokTijdSeconden + " s, tegenspeler " + Algemeen.mKlokTijdTegenSpeler + " s";
            // For example, a clock at 1 reaches 0 on this tick; the clock is stored and the game
            // ends on time on my side.
            if (Algemeen.mMijnKlokTijdSeconden <= 0)
            {
                SlaKlokOp();
                mBordOgl.mBord.PuntenPerKleurTelling();
                MijnEindeSpel(new EindeSpelMijnKlokMaximum());
            }
        }

        private void LeesBerichten()
        {
            // Each read replaces the grid's DataSource with a new table of my messages.
            System.Data.DataTable lBerichten = new DbaseVulDataTable().GetMyMessages();
            // Algemeen.StuurMessage stores a comma as '~': it is shown as a comma again.
            foreach (System.Data.DataRow lRij in lBerichten.Rows)
            {
                lRij["Bericht"] = lRij["Bericht"].ToString().Replace('~', ',');
            }
            dataGridViewBerichten.DataSource = lBerichten;
        }

        private void buttonBerichtSturen_Click(object sender, EventArgs e)
        {
            if (Algemeen.mTegenSpelerId > 0)
            {
                // The opponent's name is taken from whichever player slot holds the opponent's id.
                string lNaam = (Algemeen.mTegenSpelerId == Algemeen.mSpeler1Id) ? Algemeen.mSpeler1Naam : Algemeen.mSpeler2Naam;
                new DlgStuurBericht(Algemeen.mTegenSpelerId, lNaam).ShowDialog(this);
            }
        }

        private void buttonBerichtVerwijderen_Click(object sender, EventArgs e)
        {
            if (dataGridViewBerichten.CurrentRow != null)
            {
                // The message number is parsed from the Berichtnr cell of the selected row, and
                // the list is read again after the delete.
                new DbaseZonderDataTable().DeleteMessage(int.Parse(dataGridViewBerichten.CurrentRow.Cells["Berichtnr"].Value.ToString()));
                LeesBerichten();
            }
        }

        private void buttonAlleBerichtenVerwijderen_Click(object sender, EventArgs e)
        {
            new DbaseZonderDataTable().MessageDeleteAll();
            LeesBerichten();
        }

        private void ToonSpelInfo()
        {
            // The first line shows the local mode or the login name, with a line for the game and
            // one for whose move it is when a game is open.
            string lTekst = (ManierVanSpelenClass.mSpelModus == 2 ? "Lokaal" : "Login: " + Algemeen.mLoginNaam);
            if (Algemeen.mSpelId > 0)
            {
                lTekst += "\r\nSpel " + Algemeen.mSpelId + ": " + Algemeen.mSpeler1Naam + " - " + Algemeen.mSpeler2Naam
                    + "\r\n" + (EindeSpel.mEindeSpelGezet ? "Einde spel" : mBordOgl.mBord.mKleurAanZet + " is aan zet");
                string lStatusTegenSpeler = StatusTegenSpeler();
                // A draw offer from the opponent is only shown online and before the game has
                // ended.
                if (ManierVanSpelenClass.mSpelModus == 0 && lStatusTegenSpeler == "Remise" && !EindeSpel.mEindeSpelGezet)
                {
                    lTekst += "\r\nTegenspeler biedt remise aan";
                }
            }
            labelSpelInfo.Text = lTekst;
        }

        private void timerAnimatie_Tick(object sender, EventArgs e)
        {
            // While the animation runs each tick redraws one step of it; when it has finished,
            // NaAnimatie runs once.
            if (!Algemeen.mAniFinished)
            {
                Redraw();
            }
            else if (mAnimatieLoopt)
            {
                mAnimatieLoopt = false;
                NaAnimatie();
                Redraw();
            }
        }
        #endregion Spel

        #region OpenGL
        private void InitGl()
        {
            // The control's context has to be current before any GL call below.
            glControl1.MakeCurrent();
            GL.ClearColor(0.25f, 0.25f, 0.3f, 1.0f);
            GL.Enable(EnableCap.DepthTest);
            GL.Enable(EnableCap.Texture2D);
            GL.Enable(EnableCap.Lighting);
            GL.Enable(EnableCap.Light0);
            GL.Enable(EnableCap.ColorMaterial);
            GL.Enable(EnableCap.Normalize);
            GL.ShadeModel(ShadingModel.Smooth);
            // The ambient and diffuse strengths are base values scaled by the user settings, for
            // example 0.4 * 0.5 = 0.2 ambient.
            float lAmbient = 0.4f * ConfiguratieUserSettings.mLightAmbient;
            float lDiffuse = 0.7f * ConfiguratieUserSettings.mLightDiffuse;
            GL.Light(LightName.Light0, LightParameter.Ambient, new float[] { lAmbient, lAmbient, lAmbient, 1.0f });
            GL.Light(LightName.Light0, LightParameter.Diffuse, new float[] { lDiffuse, lDiffuse, lDiffuse, 1.0f });

            // The texture ids are kept in static BordOgl fields, where the board drawing uses
            // them.
            BordOgl.TEX_Stuk_wit = LaadTexture("TEX_Stuk_wit");
            BordOgl.TEX_Stuk_zwart = LaadTexture("TEX_Stuk_zwart");
            BordOgl.TEX_Stuk_groen = LaadTexture("TEX_Stuk_groen");
            BordOgl.TEX_Vak_licht = LaadTexture("TEX_Vak_licht");
            BordOgl.TEX_Vak_donker = LaadTexture("TEX_Vak_donker");
            BordOgl.TEX_BordRand = LaadTexture("TEX_BordRand");
            BordOgl.TEX_Logo = LaadTexture("TEX_Logo");
            mGlKlaar = true;
        }

        private static int LaadTexture(string pNaam)
        {
            // Each texture is a PNG file in the Textures folder next to the executable.
            string lFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Textures", pNaam + ".png");
            int lId = GL.GenTexture();
            GL.BindTexture(TextureTarget.Texture2D, lId);
            using (Bitmap lBitmap = new Bitmap(lFile))
            {
                // 32bpp ARGB in memory is bytes B, G, R, A on little-endian machines, so the data
                // is uploaded as Bgra.
                BitmapData lData = lBitmap.LockBits(new Rectangle(0, 0, lBitmap.Width, lBitmap.Height),
                    ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, lData.Width, lData.Height, 0,
                    OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, lData.Scan0);
                lBitmap.UnlockBits(lData);
            }
            // Without mipmaps the minifying filter has to be a non-mipmap one such as Linear, or
            // the texture is incomplete in OpenGL.
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
            // The texture is unbound so later calls do not change it.
            GL.BindTexture(TextureTarget.Texture2D, 0);
            return lId;
        }

        /// <summary>
        /// Projection and camera: the camera looks at the centre of the board from a distance that
        /// fits the board, divided by mZoom, turned by mRotX, mRotY and mRotZ.
        /// </summary>
        private void ZetMatrices()
        {
            // Width and height are at least 1 so the aspect ratio never divides by zero, for
            // example when the window is minimized.
            int lBreedte = Math.Max(glControl1.ClientSize.Width, 1);
            int lHoogte = Math.Max(glControl1.ClientSize.Height, 1);
            mProjectie = Matrix4.CreatePerspectiveFieldOfView(MathHelper.PiOver4, lBreedte / (float)lHoogte, 0.1f, 200f);

            double lMidX = 0, lMidY = 0;
            // The position of the last cell gives the board's extent; half of that position plus
            // one cell radius is used as the centre to shift to the origin.
            mBordOgl.GetXy(mBordOgl.mNX - 1, mBordOgl.mNY - 1, ref lMidX, ref lMidY);
            // The distance scales with the board size and shrinks as mZoom grows; at mZoom 2 the
            // camera is half as far away.
            float lAfstand = (float)(1.6 * mBordOgl.GetMaxSize() / ConfiguratieUserSettings.mZoom);
            // In OpenTK's row-vector order the board is centred, turned about Z, then Y, then X,
            // and pushed back along the view axis.
            mModelView = Matrix4.CreateTranslation((float)-(lMidX + mBordOgl.mCelRadius) / 2, (float)-(lMidY + mBordOgl.mCelRadius) / 2, 0)
                * Matrix4.CreateRotationZ(MathHelper.DegreesToRadians((float)ConfiguratieUserSettings.mRotZ))
                * Matrix4.CreateRotationY(MathHelper.DegreesToRadians((float)ConfiguratieUserSettings.mRotY))
                * Matrix4.CreateRotationX(MathHelper.DegreesToRadians((float)ConfiguratieUserSettings.mRotX))
                * Matrix4.CreateTranslation(0, 0, -lAfstand);
            GL.Viewport(0, 0, lBreedte, lHoogte);
        }

        private void TekenScene()
        {
            // The modelview is loaded before the light position, because fixed-function OpenGL
            // transforms the position by the current modelview, so the light turns with the board.
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadMatrix(ref mModelView);
            float lLicht = 10f * ConfiguratieUserSettings.mLightPosition;
            // A w of 0 makes Light0 directional, shining from below and above the board in eye
            // space before the turn.
            GL.Light(LightName.Light0, LightParameter.Position, new float[] { 0, -lLicht, 2 * lLicht, 0 });
            mBordOgl.MaakBord();
        }

        public void Redraw()
        {
            // Before the control's context exists nothing is drawn; the Paint event draws once it
            // is ready.
            if (!glControl1.IsContextReady)
            {
                return;
            }
            if (!mGlKlaar)
            {
                InitGl();
            }
            glControl1.MakeCurrent();
            ZetMatrices();
            // ZetMatrices has rebuilt both matrices; the projection is loaded here and the
            // modelview in TekenScene.
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(ref mProjectie);
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
            TekenScene();
            // Drawing goes to the back buffer, which is shown by the swap.
            glControl1.SwapBuffers();
        }

        /// <summary>
        /// GL_SELECT picking of the names that BordOgl loads: the name of the hit nearest to the
        /// viewer under (x, y), or 0 when nothing is there.
        /// </summary>
        public int SelectAt(int x, int y)
        {
            if (!glControl1.IsContextReady)
            {
                return 0;
            }
            if (!mGlKlaar)
            {
                InitGl();
            }
            glControl1.MakeCurrent();
            ZetMatrices();
            // The select buffer holds the hit records written during the select pass.
            int[] lBuffer = new int[4096];
            GL.SelectBuffer(lBuffer.Length, lBuffer);
            GL.RenderMode(RenderingMode.Select);
            GL.InitNames();
            // One name is pushed so that BordOgl can load its names over it while drawing.
            GL.PushName(0);

            // Pick matrix: a 3 by 3 pixel window around the mouse fills the whole clip space.
            float lBreedte = Math.Max(glControl1.ClientSize.Width, 1);
            float lHoogte = Math.Max(glControl1.ClientSize.Height, 1);
            float lPick = 3f;
            // For a window of 300 by 300 with the mouse at (150, 150) the shift is 0 and the scale
            // is 100, so the 3 pixels around the mouse span the full clip range of 2.
            Matrix4 lPickMatrix = Matrix4.CreateScale(lBreedte / lPick, lHoogte / lPick, 1)
                * Matrix4.CreateTranslation((lBreedte - 2 * x) / lPick, (2 * y - lHoogte) / lPick, 0);
            Matrix4 lProjectie = mProjectie * lPickMatrix;
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(ref lProjectie);
            TekenScene();
            // Returning to render mode gives the number of hit records in the buffer.
            int lHits = GL.RenderMode(RenderingMode.Render);

            int lId = 0;
            uint lDichtst = uint.MaxValue;
            int lPos = 0;
            for (int i = 0; i < lHits; i++)
            {
                // Each record is: the number of names, minimum depth, maximum depth, then the
                // names; the last name is at lPos + 2 + lAantalNamen.
                int lAantalNamen = lBuffer[lPos];
                uint lZMin = (uint)lBuffer[lPos + 1];
                // Depths are compared as unsigned values; with equal depth the later record wins,
                // and records without names are skipped.
                if (lAantalNamen > 0 && lZMin <= lDichtst)
                {
                    lDichtst = lZMin;
                    lId = lBuffer[lPos + 2 + lAantalNamen];
                }
                lPos += 3 + lAantalNamen;
            }
            return lId;
        }

        /// <summary>
        /// The point of the board plane (z = 0) under the mouse.
        /// </summary>
        public Vector3 get2Dto3D(int x, int y)
        {
            ZetMatrices();
            // The inverse of model-view times projection maps normalized device coordinates back
            // to board coordinates.
            Matrix4 lInvers = Matrix4.Invert(mModelView * mProjectie);
            // The mouse pixel becomes normalized device coordinates from -1 to 1, with y flipped
            // because pixel y grows downward.
            float lX = 2f * x / Math.Max(glControl1.ClientSize.Width, 1) - 1f;
            float lY = 1f - 2f * y / Math.Max(glControl1.ClientSize.Height, 1);
            Vector4 lDichtbij = Vector4.Transform(new Vector4(lX, lY, -1f, 1f), lInvers);
            Vector4 lVer = Vector4.Transform(new Vector4(lX, lY, 1f, 1f), lInvers);
            // The near and far points of the mouse ray, after the perspective divide.
            Vector3 lA = lDichtbij.Xyz / lDichtbij.W;
            Vector3 lB = lVer.Xyz / lVer.W;
            // t is where the ray crosses z = 0; for example, with near z 4 and far z -6, t = 0.4.
            float t = lA.Z / (lA.Z - lB.Z);
            return lA + (lB - lA) * t;
        }

        public void KantelBord(float pVerticaal, float pHorizontaal)
        {
            // The angles are in degrees and stored in the settings, so the view is saved when the
            // form closes.
            ConfiguratieUserSettings.mRotX += pVerticaal;
            ConfiguratieUserSettings.mRotZ += pHorizontaal;
            Redraw();
        }

        private void glControl1_Paint(object sender, PaintEventArgs e)
        {
            Redraw();
        }

        private void glControl1_Resize(object sender, EventArgs e)
        {
            // Invalidate raises Paint, whose Redraw rebuilds the viewport and projection for the
            // new size.
            glControl1.Invalidate();
        }

        private void glControl1_MouseDown(object sender, MouseEventArgs e)
        {
            // The active mode handles the press, then the board is drawn again; a mouse move has
            // no redraw here.
            mBordOgl.mHoofdModus.MouseDown(e.Location);
            Redraw();
        }

        private void glControl1_MouseMove(object sender, MouseEventArgs e)
        {
            mBordOgl.mHoofdModus.MouseMove(e.Location);
        }

        private void glControl1_MouseUp(object sender, MouseEventArgs e)
        {
            mBordOgl.mHoofdModus.MouseUp(e.Location);
            Redraw();
        }

        private void glControl1_MouseEnter(object sender, EventArgs e)
        {
            // The wheel goes to the control with the focus.
            glControl1.Focus();
        }

        private void glControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel notch up multiplies the zoom by 1.1 and each notch down divides it by
            // 1.1, so from 1.0 one notch gives 1.1 and a camera distance of 1.6 * size / 1.1.
            ConfiguratieUserSettings.mZoom *= (e.Delta > 0) ? 1.1 : 1 / 1.1;
            Redraw();
        }
        #endregion OpenGL
    }
}
