/*
 * Edits one game request, identified by Algemeen.mSpelId, on behalf of the player who is logged
 * in. Load copies row 0 of that request into the text boxes and the player and turn ids; each swap
 * button writes its change to the database and then reruns Load so the screen shows the stored
 * state. Akkoord records agreement: player 1 sets their own flag, or another login fills an empty
 * player 2 slot, and in both cases the other player gets a message. Only when player 1 has agreed
 * and player 2 is filled does it copy players, turn and colour into Algemeen, create a board and
 * set mDialogResult to "NieuwSpel". Every close sets Algemeen.mSpelId to 0, and the Akkoord path
 * restores it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Garlenor
{
    // Deze class wordt gebruikt om een Spelverzoek te muteren
    public class DlgSpelVerzoekMuteren : Form
    {
        private DataTable mDataTable;
        /// <summary>
        /// Player ids from columns 7 and 8 of the request row; a player 2 id of 0 is treated as "no
        /// second player yet" by the Akkoord handler.
        /// </summary>
        public int mSpeler1Id, mSpeler2Id;
        public int mWieAanZetId { get; set; }
        /// <summary>
        /// Stays "" unless Akkoord starts a game, which sets it to "NieuwSpel".
        /// </summary>
        public string mDialogResult = "";
        public int mKlokTijdSecondenSpeler1, mKlokTijdSecondenSpeler2;

        private TextBox textBoxSpelStatusId;
        private TextBox textBoxSpeler1;
        private TextBox textBoxSpeler2;
        private TextBox textBoxWieAanZet;
        private TextBox textBoxKleurSpeler1;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label6;
        private Label label7;
        private Button buttonDeleteThisRecord;
        private Button buttonWisselKleurSpeler;
        private Button buttonWisselWieAanZet;
        private CheckBox checkBoxAkkoordSpeler1;
        private Button buttonAkkoord;
        private Label label5;
        private Button buttonUitleg;
        private TextBox textBoxKlokTijdSecondenSpeler1;
        private Label labelKlokTijdSecondenSpeler1;

        private TextBox textBoxKlokTijdSecondenSpeler2;
        private Label labelKlokTijdSpeler2;
        private System.ComponentModel.IContainer components = null;

        public DlgSpelVerzoekMuteren()
        {
            this.InitializeComponent();
        }

        private void DlgMuteerZoekRegel_Load(object sender, EventArgs e)
        {
            // The swap handlers parse this box back into the game id, so it must hold the number.
            this.textBoxSpelStatusId.Text = Algemeen.mSpelId.ToString();

            DbaseVulDataTable dbaseVulDataTable = new DbaseVulDataTable();
            // Row 0 is read by position: 1 is the player 1 name, 2 the player 1 agree flag, 3 the
            // player 2 name, 5 the colour of player 1, and 7 to 9 the ids. An empty table throws
            // here.
            this.mDataTable = dbaseVulDataTable.GetTeMuterenSpelVerzoek();
            this.textBoxSpeler1.Text = this.mDataTable.Rows[0].ItemArray[1].ToString();
            // The flag text is converted with Convert.ToBoolean, which accepts "True" or "False"
            // in any case.
            this.checkBoxAkkoordSpeler1.Checked = Convert.ToBoolean((object)this.mDataTable.Rows[0].ItemArray[2].ToString());
            this.textBoxSpeler2.Text = this.mDataTable.Rows[0].ItemArray[3].ToString();
            this.textBoxKleurSpeler1.Text = this.mDataTable.Rows[0].ItemArray[5].ToString();
            this.mSpeler1Id = int.Parse(this.mDataTable.Rows[0].ItemArray[7].ToString());
            this.mSpeler2Id = int.Parse(this.mDataTable.Rows[0].ItemArray[8].ToString());
            this.mWieAanZetId = int.Parse(this.mDataTable.Rows[0].ItemArray[9].ToString());

            // The handler is removed while the stored value is filled in, so loading does not
            // trigger UpdateKlokTijd and write the value straight back.
            this.textBoxKlokTijdSecondenSpeler1.TextChanged -= new EventHandler(this.textBoxKlokTijdSecondenSpeler1_TextChanged);
            this.textBoxKlokTijdSecondenSpeler1.Text = this.mDataTable.Rows[0]["KlokTijdSecondenSpeler1"].ToString();
            this.textBoxKlokTijdSecondenSpeler1.TextChanged += new EventHandler(this.textBoxKlokTijdSecondenSpeler1_TextChanged);

            this.textBoxKlokTijdSecondenSpeler2.TextChanged -= new EventHandler(this.textBoxKlokTijdSecondenSpeler2_TextChanged);
            this.textBoxKlokTijdSecondenSpeler2.Text = this.mDataTable.Rows[0]["KlokTijdSecondenSpeler2"].ToString();
            this.textBoxKlokTijdSecondenSpeler2.TextChanged += new EventHandler(this.textBoxKlokTijdSecondenSpeler2_TextChanged);

            // Shows the name of the player whose id matches the turn. If that name is empty, for
            // example because no player 2 has joined yet, the text "Speler 2" is shown instead.
            if (this.mWieAanZetId == this.mSpeler1Id)
                this.textBoxWieAanZet.Text = this.textBoxSpeler1.Text;
            else
                this.textBoxWieAanZet.Text = this.textBoxSpeler2.Text;
            if (!(this.textBoxWieAanZet.Text == ""))
                return;
            this.textBoxWieAanZet.Text = "Speler 2";
        }

        private void buttonDeleteThisRecord_Click(object sender, EventArgs e)
        {
            // Only the login that is player 1 may delete the request.
            if (this.mSpeler1Id == Algemeen.mLoginId)
            {
                new DbaseZonderDataTable().DeleteSpel(Algemeen.mSpelId);
                this.Close();
            }
            else
                MessageBox.Show((IWin32Window)this, "U mag alleen uw eigen spel verzoek verwijderen");
        }

        private void buttonWisselWieAanZet_Click(object sender, EventArgs e)
        {
            // Toggles between the two ids. With players 4 and 9, a turn of 4 becomes 9, while a
            // turn of 9, or of 0, becomes 4.
            if (this.mWieAanZetId == this.mSpeler1Id)
            {
                this.mWieAanZetId = this.mSpeler2Id;
                Algemeen.mWieAanZetId = this.mSpeler2Id;
            }
            else
            {
                this.mWieAanZetId = this.mSpeler1Id;
                Algemeen.mWieAanZetId = this.mSpeler1Id;
            }
            new DbaseZonderDataTable().UpdateWieAanZet(int.Parse(this.textBoxSpelStatusId.Text), this.mWieAanZetId);
            this.DlgMuteerZoekRegel_Load((object)null, (EventArgs)null);
        }

        // Bij een akkoord wordt dit spel verzoek gebruikt, omdat er nu toch een bord komt.
        private void buttonAkkoord_Click(object sender, EventArgs e)
        {
            // Only ever set to true, and passed as such to UpdateSpelerAkkoord.
            bool flag = false;

            // An empty or non-numeric clock field is reported, and nothing is agreed.
            int lKlokTijdSpeler1, lKlokTijdSpeler2;
            if (!int.TryParse(this.textBoxKlokTijdSecondenSpeler1.Text, out lKlokTijdSpeler1) ||
                !int.TryParse(this.textBoxKlokTijdSecondenSpeler2.Text, out lKlokTijdSpeler2))
            {
                MessageBox.Show((IWin32Window)this, "Kloktijd moet een getal zijn");
                return;
            }
            // Both clock values reach Algemeen before any branch below, even when the request ends
            // up not starting.
            Algemeen.mKlokTijdSecondenSpeler1 = lKlokTijdSpeler1;
            Algemeen.mKlokTijdSecondenSpeler2 = lKlokTijdSpeler2;

            DbaseZonderDataTable dbaseZonderDataTable = new DbaseZonderDataTable();
            // There are three cases: the login is player 1; the player 2 slot is empty, so this
            // login joins; or neither, where nothing is stored and only the checks below run.
            if (Algemeen.mLoginId == this.mSpeler1Id)
            {
                this.checkBoxAkkoordSpeler1.Checked = true; flag = true;

                dbaseZonderDataTable.UpdateSpelerAkkoord(1, flag);

                // No message is sent while no player 2 has joined.
                if (this.mSpeler2Id > 0)
                {
                    string tekst = Algemeen.mLoginNaam + " heeft akkoord gegeven op spelverzoek nummer " + Algemeen.mSpelId.ToString();
                    Algemeen.StuurMessage(this.mSpeler2Id, 0, this.mSpeler2Id, tekst);
                }
            }
            else if (this.mSpeler2Id == 0)
            {
                this.mSpeler2Id = Algemeen.mLoginId;
                // If no turn was set yet, the joining player moves first.
                if (this.mWieAanZetId == 0)
                {
                    this.mWieAanZetId = Algemeen.mLoginId;
                    Algemeen.mWieAanZetId = Algemeen.mLoginId;
                }
                Algemeen.mWieAanZetId = this.mWieAanZetId;
                DbaseZonderDataTable tmpDbaseZonderDataTable = new DbaseZonderDataTable();
                tmpDbaseZonderDataTable.UpdateSpeler2(Algemeen.mLoginId);
                string tekst = Algemeen.mLoginNaam + " is ingegaan op spelverzoek nummer " + Algemeen.mSpelId.ToString();
                Algemeen.StuurMessage(this.mSpeler1Id, 0, this.mSpeler1Id, tekst);
            }
            // The checkbox holds player 1's flag, either from Load or set above. The first failing
            // condition shows its message and closes; only when both players are present and
            // player 1 has agreed is a new board created.
            if (!this.checkBoxAkkoordSpeler1.Checked)
            {
                MessageBox.Show((IWin32Window)this, this.textBoxSpeler1.Text + " moet nog akkoord geven, er is een bericht verstuurd");
                this.Close();
            }
            else if (this.mSpeler2Id == 0)
            {
                MessageBox.Show((IWin32Window)this, "U moet wachten tot speler 2 op dit verzoek ingaat");
                this.Close();
            }
            else
            {
                Algemeen.mSpeler1Id = this.mSpeler1Id;
                Algemeen.mSpeler2Id = this.mSpeler2Id;
                Algemeen.mWieAanZetId = this.mWieAanZetId;
                // Enum.Parse throws if the colour text is not a Kleur name.
                Algemeen.mKleurSpeler1 = (Kleur)Enum.Parse(typeof(Kleur), this.textBoxKleurSpeler1.Text);

                DbaseZonderDataTable tmpDbaseZonderDataTable = new DbaseZonderDataTable();
                tmpDbaseZonderDataTable.UitnodigingAlgemeenNieuwBord();
                this.mDialogResult = "NieuwSpel";

                // Operatie dialog brengt mSpelId in algemeen op null, terwijl dat belangrijk is
                int lTmpSpelId = Algemeen.mSpelId;
                this.Close();
                // Close runs DlgSpelMuteren_FormClosing, which sets the shared id to 0, so the
                // saved value is put back after it.
                Algemeen.mSpelId = lTmpSpelId;
            }
        }

        private void buttonUitleg_Click(object sender, EventArgs e)
        {
            // The window is set to Normal so the new size takes effect, and the help page is then
            // opened with Process.Start.
            this.WindowState = FormWindowState.Normal; //18jun2010, zodat we setsizeondebaord
            this.Size = new Size(ConfiguratieUserSettings.mFormWidthWhenUitleg, ConfiguratieUserSettings.mFormHeightWhenUitleg); //29Sep2010

            Process.Start("http://www.spelhulp.example/help/Help.html?Accepterenspelen.html");
        }

        private void DlgSpelMuteren_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the closes from the delete and Akkoord handlers.
            Algemeen.mSpelId = 0;
        }

        private void buttonWisselKleurSpeler_Click(object sender, EventArgs e)
        {
            // Any colour other than Wit becomes Wit, and Wit becomes Zwart.
            Kleur kleur = (Kleur)Enum.Parse(typeof(Kleur), this.textBoxKleurSpeler1.Text);

            if (kleur == Kleur.Wit)
                kleur = Kleur.Zwart;
            else
                kleur = Kleur.Wit;

            DbaseZonderDataTable tmpDbaseZonderDataTable = new DbaseZonderDataTable();
            tmpDbaseZonderDataTable.UpdateKleurSpeler1(int.Parse(this.textBoxSpelStatusId.Text), kleur);
            this.DlgMuteerZoekRegel_Load((object)null, (EventArgs)null);
        }

        // 6Jul2010
        private void textBoxKlokTijdSecondenSpeler1_TextChanged(object sender, EventArgs e)
        {
            UpdateKlokTijd();
        }

        // 6Jul2010
        private void textBoxKlokTijdSecondenSpeler2_TextChanged(object sender, EventArgs e)
        {
            UpdateKlokTijd();
        }

        // 29Aug2010
        private void UpdateKlokTijd()
        {
            // Saves only when both boxes parse as integers. Typing "1" while the other box is
            // empty saves nothing, and a later valid edit then saves both values.
            int lKlokTijdSpeler1, lKlokTijdSpeler2;
            if (!int.TryParse(this.textBoxKlokTijdSecondenSpeler1.Text, out lKlokTijdSpeler1) ||
                !int.TryParse(this.textBoxKlokTijdSecondenSpeler2.Text, out lKlokTijdSpeler2))
                return;

            // UpdateKlokTijd takes no arguments, so the shared fields are filled before it is
            // called.
            Algemeen.mKlokTijdSecondenSpeler1 = lKlokTijdSpeler1;
            Algemeen.mKlokTijdSecondenSpeler2 = lKlokTijdSpeler2;

            DbaseZonderDataTable tmpDbaseZonderDataTable = new DbaseZonderDataTable();
            tmpDbaseZonderDataTable.UpdateKlokTijd();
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
            this.textBoxSpelStatusId = new TextBox();
            this.textBoxSpeler1 = new TextBox();
            this.textBoxSpeler2 = new TextBox();
            this.textBoxWieAanZet = new TextBox();
            this.textBoxKleurSpeler1 = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.buttonDeleteThisRecord = new Button();
            this.buttonWisselKleurSpeler = new Button();
            this.buttonWisselWieAanZet = new Button();
            this.checkBoxAkkoordSpeler1 = new CheckBox();
            this.buttonAkkoord = new Button();
            this.label5 = new Label();
            this.buttonUitleg = new Button();
            this.textBoxKlokTijdSecondenSpeler1 = new TextBox();
            labelKlokTijdSecondenSpeler1 = new Label();
            this.textBoxKlokTijdSecondenSpeler2 = new TextBox();
            this.labelKlokTijdSpeler2 = new Label();

            this.SuspendLayout();

            this.textBoxSpelStatusId.Location = new Point(111, 58);
            this.textBoxSpelStatusId.Name = "textBoxSpelStatusId";
            this.textBoxSpelStatusId.Size = new Size(180, 20);
            this.textBoxSpelStatusId.TabIndex = 0;

            this.textBoxSpeler1.Location = new Point(111, 192);
            this.textBoxSpeler1.Name = "textBoxSpeler1";
            this.textBoxSpeler1.Size = new Size(180, 20);
            this.textBoxSpeler1.TabIndex = 1;

            this.textBoxSpeler2.Location = new Point(111, 220);
            this.textBoxSpeler2.Name = "textBoxSpeler2";
            this.textBoxSpeler2.Size = new Size(180, 20);
            this.textBoxSpeler2.TabIndex = 3;

            this.textBoxWieAanZet.Location = new Point(111, 98);
            this.textBoxWieAanZet.Name = "textBoxWieAanZet";
            this.textBoxWieAanZet.Size = new Size(180, 20);
            this.textBoxWieAanZet.TabIndex = 5;

            this.textBoxKleurSpeler1.Location = new Point(111, 124);
            this.textBoxKleurSpeler1.Name = "textBoxKleurSpeler1";
            this.textBoxKleurSpeler1.Size = new Size(180, 20);
            this.textBoxKleurSpeler1.TabIndex = 6;

            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 64);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Spel nummer";

            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 198);
            this.label2.Name = "label2";
            this.label2.Size = new Size(46, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Speler 1";

            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 224);
            this.label4.Name = "label4";
            this.label4.Size = new Size(46, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Speler 2";

            this.label6.AutoSize = true;
            this.label6.Location = new Point(15, 104);
            this.label6.Name = "label6";
            this.label6.Size = new Size(74, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Wie is aan zet";

            this.label7.AutoSize = true;
            this.label7.Location = new Point(15, 128);
            this.label7.Name = "label7";
            this.label7.Size = new Size(71, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Kleur speler 1";

            this.buttonDeleteThisRecord.Location = new Point(297, 56);
            this.buttonDeleteThisRecord.Name = "buttonDeleteThisRecord";
            this.buttonDeleteThisRecord.Size = new Size(180, 23);
            this.buttonDeleteThisRecord.TabIndex = 15;
            this.buttonDeleteThisRecord.Text = "Verwijder dit record / spel verzoek";
            this.buttonDeleteThisRecord.UseVisualStyleBackColor = true;
            this.buttonDeleteThisRecord.Click += new EventHandler(this.buttonDeleteThisRecord_Click);

            this.buttonWisselKleurSpeler.Location = new Point(297, 121);
            this.buttonWisselKleurSpeler.Name = "buttonWisselKleurSpeler";
            this.buttonWisselKleurSpeler.Size = new Size(180, 23);
            this.buttonWisselKleurSpeler.TabIndex = 16;
            this.buttonWisselKleurSpeler.Text = "Wissel kleur speler";
            this.buttonWisselKleurSpeler.UseVisualStyleBackColor = true;
            this.buttonWisselKleurSpeler.Click += new EventHandler(this.buttonWisselKleurSpeler_Click);

            this.buttonWisselWieAanZet.Location = new Point(297, 96);
            this.buttonWisselWieAanZet.Name = "buttonWisselWieAanZet";
            this.buttonWisselWieAanZet.Size = new Size(180, 23);
            this.buttonWisselWieAanZet.TabIndex = 17;
            this.buttonWisselWieAanZet.Text = "Wissel wie aan zet";
            this.buttonWisselWieAanZet.UseVisualStyleBackColor = true;
            this.buttonWisselWieAanZet.Click += new EventHandler(this.buttonWisselWieAanZet_Click);

            this.checkBoxAkkoordSpeler1.AutoSize = true;
            this.checkBoxAkkoordSpeler1.Enabled = false;
            this.checkBoxAkkoordSpeler1.Location = new Point(407, 270);
            this.checkBoxAkkoordSpeler1.Name = "checkBoxAkkoordSpeler1";
            this.checkBoxAkkoordSpeler1.Size = new Size(15, 14);
            this.checkBoxAkkoordSpeler1.TabIndex = 18;
            this.checkBoxAkkoordSpeler1.UseVisualStyleBackColor = true;

            this.buttonAkkoord.Location = new Point(111, 256);
            this.buttonAkkoord.Name = "buttonAkkoord";
            this.buttonAkkoord.Size = new Size(180, 42);
            this.buttonAkkoord.TabIndex = 20;
            this.buttonAkkoord.Text = "Akkoord / Start Spel";
            this.buttonAkkoord.UseVisualStyleBackColor = true;
            this.buttonAkkoord.Click += new EventHandler(this.buttonAkkoord_Click);

            this.label5.AutoSize = true;
            this.label5.Location = new Point(311, 271);
            this.label5.Name = "label5";
            this.label5.Size = new Size(87, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Akkoord speler 1";

            this.buttonUitleg.Location = new Point(111, 12);
            this.buttonUitleg.Name = "buttonUitleg";
            this.buttonUitleg.Size = new Size(75, 23);
            this.buttonUitleg.TabIndex = 24;
            this.buttonUitleg.Text = "Uitleg";
            this.buttonUitleg.UseVisualStyleBackColor = true;
            this.buttonUitleg.Click += new EventHandler(this.buttonUitleg_Click);
            
            this.textBoxKlokTijdSecondenSpeler1.Location = new Point(407, 192);
            this.textBoxKlokTijdSecondenSpeler1.Name = "textBoxKlokTijdSecondenSpeler1";
            this.textBoxKlokTijdSecondenSpeler1.Size = new Size(70, 20);
            this.textBoxKlokTijdSecondenSpeler1.TabIndex = 25;
            this.textBoxKlokTijdSecondenSpeler1.TextChanged += new EventHandler(this.textBoxKlokTijdSecondenSpeler1_TextChanged);
            
            labelKlokTijdSecondenSpeler1.AutoSize = true;
            labelKlokTijdSecondenSpeler1.Location = new Point(311, 195);
            labelKlokTijdSecondenSpeler1.Name = "labelKlokTijdSecondenSpeler1";
            labelKlokTijdSecondenSpeler1.Size = new Size(84, 13);
            labelKlokTijdSecondenSpeler1.TabIndex = 26;
            labelKlokTijdSecondenSpeler1.Text = "Klok tijd speler 1";

            this.textBoxKlokTijdSecondenSpeler2.Location = new Point(407, 220);
            this.textBoxKlokTijdSecondenSpeler2.Name = "textBoxKlokTijdSecondenSpeler2";
            this.textBoxKlokTijdSecondenSpeler2.Size = new Size(70, 20);
            this.textBoxKlokTijdSecondenSpeler2.TabIndex = 27;
            this.textBoxKlokTijdSecondenSpeler2.TextChanged += new EventHandler(this.textBoxKlokTijdSecondenSpeler2_TextChanged);
            
            this.labelKlokTijdSpeler2.AutoSize = true;
            this.labelKlokTijdSpeler2.Location = new Point(311, 223);
            this.labelKlokTijdSpeler2.Name = "labelKlokTijdSpeler2";
            this.labelKlokTijdSpeler2.Size = new Size(84, 13);
            this.labelKlokTijdSpeler2.TabIndex = 28;
            this.labelKlokTijdSpeler2.Text = "Klok tijd speler 2";

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(551, 365);
            this.Controls.Add(this.labelKlokTijdSpeler2);
            this.Controls.Add(this.textBoxKlokTijdSecondenSpeler2);
            this.Controls.Add(labelKlokTijdSecondenSpeler1);
            this.Controls.Add(this.textBoxKlokTijdSecondenSpeler1);
            this.Controls.Add((Control)this.buttonUitleg);
            this.Controls.Add((Control)this.label5);
            this.Controls.Add((Control)this.buttonAkkoord);
            this.Controls.Add((Control)this.checkBoxAkkoordSpeler1);
            this.Controls.Add((Control)this.buttonWisselWieAanZet);
            this.Controls.Add((Control)this.buttonWisselKleurSpeler);
            this.Controls.Add((Control)this.buttonDeleteThisRecord);
            this.Controls.Add((Control)this.label7);
            this.Controls.Add((Control)this.label6);
            this.Controls.Add((Control)this.label4);
            this.Controls.Add((Control)this.label2);
            this.Controls.Add((Control)this.label1);
            this.Controls.Add((Control)this.textBoxKleurSpeler1);
            this.Controls.Add((Control)this.textBoxWieAanZet);
            this.Controls.Add((Control)this.textBoxSpeler2);
            this.Controls.Add((Control)this.textBoxSpeler1);
            this.Controls.Add((Control)this.textBoxSpelStatusId);
            this.Name = "DlgSpelVerzoekMuteren";
            this.Text = "SpelVerzoekMuteren";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.DlgSpelMuteren_FormClosing);
            this.Load += new EventHandler(this.DlgMuteerZoekRegel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
