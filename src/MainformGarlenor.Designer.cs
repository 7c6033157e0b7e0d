namespace Garlenor
{
    partial class MainformGarlenor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItemLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemLogins = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpellen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBord = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpelen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBordBewegen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVrijZetten = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBordNietActief = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBeginStelling = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemToetsCombinaties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStellingOpenen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStellingOpslaan = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpelOpslaan = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVorigBord = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVolgendBord = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInstellingen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAlgemeneInstellingen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemWelkomstBoodschap = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxSpelModus = new System.Windows.Forms.ToolStripComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labelSpelInfo = new System.Windows.Forms.Label();
            this.panelSpel = new System.Windows.Forms.Panel();
            this.labelKlok = new System.Windows.Forms.Label();
            this.checkBoxRemise = new System.Windows.Forms.CheckBox();
            this.buttonOpgeven = new System.Windows.Forms.Button();
            this.buttonBerichtSturen = new System.Windows.Forms.Button();
            this.dataGridViewBerichten = new System.Windows.Forms.DataGridView();
            this.panelBerichten = new System.Windows.Forms.Panel();
            this.buttonBerichtVerwijderen = new System.Windows.Forms.Button();
            this.buttonAlleBerichtenVerwijderen = new System.Windows.Forms.Button();
            this.timerServer = new System.Windows.Forms.Timer(this.components);
            this.timerKlok = new System.Windows.Forms.Timer(this.components);
            this.menuItemResultaten = new System.Windows.Forms.ToolStripMenuItem();
            this.glControl1 = new OpenTK.GLControl();
            this.timerAnimatie = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemLogin,
            this.menuItemLogins,
            this.menuItemSpellen,
            this.menuItemResultaten,
            this.menuItemBord,
            this.menuItemInstellingen,
            this.comboBoxSpelModus});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 27);
            this.menuStrip1.TabIndex = 0;
            // 
            // menuItemLogin
            // 
            this.menuItemLogin.Name = "menuItemLogin";
            this.menuItemLogin.Text = "Login";
            this.menuItemLogin.Click += new System.EventHandler(this.menuItemLogin_Click);
            // 
            // menuItemLogins
            // 
            this.menuItemLogins.Name = "menuItemLogins";
            this.menuItemLogins.Text = "Logins";
            this.menuItemLogins.Click += new System.EventHandler(this.menuItemLogins_Click);
            // 
            // menuItemSpellen
            // 
            this.menuItemSpellen.Name = "menuItemSpellen";
            this.menuItemSpellen.Text = "Spellen";
            this.menuItemSpellen.Click += new System.EventHandler(this.menuItemSpellen_Click);
            // 
            // menuItemBord
            // 
            this.menuItemBord.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSpelen,
            this.menuItemBordBewegen,
            this.menuItemVrijZetten,
            this.menuItemBordNietActief,
            this.menuItemBeginStelling,
            this.menuItemToetsCombinaties,
            this.menuItemStellingOpenen,
            this.menuItemStellingOpslaan,
            this.menuItemSpelOpslaan,
            this.menuItemVorigBord,
            this.menuItemVolgendBord});
            this.menuItemBord.Name = "menuItemBord";
            this.menuItemBord.Text = "Bord";
            // 
            // menuItemSpelen
            // 
            this.menuItemSpelen.Name = "menuItemSpelen";
            this.menuItemSpelen.Text = "Spelen";
            this.menuItemSpelen.Click += new System.EventHandler(this.menuItemSpelen_Click);
            // 
            // menuItemBordBewegen
            // 
            this.menuItemBordBewegen.Name = "menuItemBordBewegen";
            this.menuItemBordBewegen.Text = "Bord bewegen";
            this.menuItemBordBewegen.Click += new System.EventHandler(this.menuItemBordBewegen_Click);
            // 
            // menuItemVrijZetten
            // 
            this.menuItemVrijZetten.Name = "menuItemVrijZetten";
            this.menuItemVrijZetten.Text = "Vrij zetten";
            this.menuItemVrijZetten.Click += new System.EventHandler(this.menuItemVrijZetten_Click);
            // 
            // menuItemBordNietActief
            // 
            this.menuItemBordNietActief.Name = "menuItemBordNietActief";
            this.menuItemBordNietActief.Text = "Bord niet actief";
            this.menuItemBordNietActief.Click += new System.EventHandler(this.menuItemBordNietActief_Click);
            // 
            // menuItemBeginStelling
            // 
            this.menuItemBeginStelling.Name = "menuItemBeginStelling";
            this.menuItemBeginStelling.Text = "Beginstelling";
            this.menuItemBeginStelling.Click += new System.EventHandler(this.menuItemBeginStelling_Click);
            // 
            // menuItemToetsCombinaties
            // 
            this.menuItemToetsCombinaties.Name = "menuItemToetsCombinaties";
            this.menuItemToetsCombinaties.Text = "Toetscombinaties";
            this.menuItemToetsCombinaties.Click += new System.EventHandler(this.menuItemToetsCombinaties_Click);
            // 
            // menuItemStellingOpenen
            // 
            this.menuItemStellingOpenen.Name = "menuItemStellingOpenen";
            this.menuItemStellingOpenen.Text = "Stelling openen...";
            this.menuItemStellingOpenen.Click += new System.EventHandler(this.menuItemStellingOpenen_Click);
            // 
            // menuItemStellingOpslaan
            // 
            this.menuItemStellingOpslaan.Name = "menuItemStellingOpslaan";
            this.menuItemStellingOpslaan.Text = "Stelling opslaan...";
            this.menuItemStellingOpslaan.Click += new System.EventHandler(this.menuItemStellingOpslaan_Click);
            // 
            // menuItemSpelOpslaan
            // 
            this.menuItemSpelOpslaan.Name = "menuItemSpelOpslaan";
            this.menuItemSpelOpslaan.Text = "Spel opslaan...";
            this.menuItemSpelOpslaan.Click += new System.EventHandler(this.menuItemSpelOpslaan_Click);
            // 
            // menuItemVorigBord
            // 
            this.menuItemVorigBord.Name = "menuItemVorigBord";
            this.menuItemVorigBord.Text = "Vorig bord";
            this.menuItemVorigBord.Click += new System.EventHandler(this.menuItemVorigBord_Click);
            // 
            // menuItemVolgendBord
            // 
            this.menuItemVolgendBord.Name = "menuItemVolgendBord";
            this.menuItemVolgendBord.Text = "Volgend bord";
            this.menuItemVolgendBord.Click += new System.EventHandler(this.menuItemVolgendBord_Click);
            // 
            // menuItemInstellingen
            // 
            this.menuItemInstellingen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAlgemeneInstellingen,
            this.menuItemWelkomstBoodschap});
            this.menuItemInstellingen.Name = "menuItemInstellingen";
            this.menuItemInstellingen.Text = "Instellingen";
            // 
            // menuItemAlgemeneInstellingen
            // 
            this.menuItemAlgemeneInstellingen.Name = "menuItemAlgemeneInstellingen";
            this.menuItemAlgemeneInstellingen.Text = "Algemene instellingen";
            this.menuItemAlgemeneInstellingen.Click += new System.EventHandler(this.menuItemAlgemeneInstellingen_Click);
            // 
            // menuItemWelkomstBoodschap
            // 
            this.menuItemWelkomstBoodschap.Name = "menuItemWelkomstBoodschap";
            this.menuItemWelkomstBoodschap.Text = "Welkomstboodschap";
            this.menuItemWelkomstBoodschap.Click += new System.EventHandler(this.menuItemWelkomstBoodschap_Click);
            // 
            // comboBoxSpelModus
            // 
            this.comboBoxSpelModus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpelModus.Items.AddRange(new object[] {
            "Via de server",
            "Lokaal tegen jezelf"});
            this.comboBoxSpelModus.Name = "comboBoxSpelModus";
            this.comboBoxSpelModus.Size = new System.Drawing.Size(140, 23);
            this.comboBoxSpelModus.SelectedIndexChanged += new System.EventHandler(this.comboBoxSpelModus_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewBerichten);
            this.splitContainer1.Panel1.Controls.Add(this.panelBerichten);
            this.splitContainer1.Panel1.Controls.Add(this.panelSpel);
            this.splitContainer1.Panel1.Controls.Add(this.labelSpelInfo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.glControl1);
            this.splitContainer1.Size = new System.Drawing.Size(800, 573);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.TabIndex = 1;
            // 
            // labelSpelInfo
            // 
            this.labelSpelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSpelInfo.Name = "labelSpelInfo";
            this.labelSpelInfo.Size = new System.Drawing.Size(240, 60);
            this.labelSpelInfo.TabIndex = 0;
            // 
            // panelSpel
            // 
            this.panelSpel.Controls.Add(this.labelKlok);
            this.panelSpel.Controls.Add(this.checkBoxRemise);
            this.panelSpel.Controls.Add(this.buttonOpgeven);
            this.panelSpel.Controls.Add(this.buttonBerichtSturen);
            this.panelSpel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSpel.Name = "panelSpel";
            this.panelSpel.Size = new System.Drawing.Size(240, 84);
            // 
            // labelKlok
            // 
            this.labelKlok.Location = new System.Drawing.Point(3, 3);
            this.labelKlok.Name = "labelKlok";
            this.labelKlok.Size = new System.Drawing.Size(230, 20);
            // 
            // checkBoxRemise
            // 
            this.checkBoxRemise.Location = new System.Drawing.Point(3, 26);
            this.checkBoxRemise.Name = "checkBoxRemise";
            this.checkBoxRemise.Size = new System.Drawing.Size(130, 24);
            this.checkBoxRemise.Text = "Remise aanbieden";
            this.checkBoxRemise.Click += new System.EventHandler(this.checkBoxRemise_Click);
            // 
            // buttonOpgeven
            // 
            this.buttonOpgeven.Location = new System.Drawing.Point(140, 26);
            this.buttonOpgeven.Name = "buttonOpgeven";
            this.buttonOpgeven.Size = new System.Drawing.Size(90, 24);
            this.buttonOpgeven.Text = "Opgeven";
            this.buttonOpgeven.Click += new System.EventHandler(this.buttonOpgeven_Click);
            // 
            // buttonBerichtSturen
            // 
            this.buttonBerichtSturen.Location = new System.Drawing.Point(3, 54);
            this.buttonBerichtSturen.Name = "buttonBerichtSturen";
            this.buttonBerichtSturen.Size = new System.Drawing.Size(227, 24);
            this.buttonBerichtSturen.Text = "Bericht aan tegenspeler";
            this.buttonBerichtSturen.Click += new System.EventHandler(this.buttonBerichtSturen_Click);
            // 
            // dataGridViewBerichten
            // 
            this.dataGridViewBerichten.AllowUserToAddRows = false;
            this.dataGridViewBerichten.ReadOnly = true;
            this.dataGridViewBerichten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewBerichten.Name = "dataGridViewBerichten";
            this.dataGridViewBerichten.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // panelBerichten
            // 
            this.panelBerichten.Controls.Add(this.buttonBerichtVerwijderen);
            this.panelBerichten.Controls.Add(this.buttonAlleBerichtenVerwijderen);
            this.panelBerichten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBerichten.Name = "panelBerichten";
            this.panelBerichten.Size = new System.Drawing.Size(240, 30);
            // 
            // buttonBerichtVerwijderen
            // 
            this.buttonBerichtVerwijderen.Location = new System.Drawing.Point(3, 3);
            this.buttonBerichtVerwijderen.Name = "buttonBerichtVerwijderen";
            this.buttonBerichtVerwijderen.Size = new System.Drawing.Size(110, 24);
            this.buttonBerichtVerwijderen.Text = "Verwijder bericht";
            this.buttonBerichtVerwijderen.Click += new System.EventHandler(this.buttonBerichtVerwijderen_Click);
            // 
            // buttonAlleBerichtenVerwijderen
            // 
            this.buttonAlleBerichtenVerwijderen.Location = new System.Drawing.Point(120, 3);
            this.buttonAlleBerichtenVerwijderen.Name = "buttonAlleBerichtenVerwijderen";
            this.buttonAlleBerichtenVerwijderen.Size = new System.Drawing.Size(110, 24);
            this.buttonAlleBerichtenVerwijderen.Text = "Verwijder alle";
            this.buttonAlleBerichtenVerwijderen.Click += new System.EventHandler(this.buttonAlleBerichtenVerwijderen_Click);
            // 
            // timerServer
            // 
            this.timerServer.Interval = 2000;
            this.timerServer.Tick += new System.EventHandler(this.timerServer_Tick);
            // 
            // timerKlok
            // 
            this.timerKlok.Interval = 1000;
            this.timerKlok.Tick += new System.EventHandler(this.timerKlok_Tick);
            // 
            // menuItemResultaten
            // 
            this.menuItemResultaten.Name = "menuItemResultaten";
            this.menuItemResultaten.Text = "Resultaten";
            this.menuItemResultaten.Click += new System.EventHandler(this.menuItemResultaten_Click);
            // 
            // glControl1
            // 
            this.glControl1.BackColor = System.Drawing.Color.Black;
            this.glControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glControl1.Name = "glControl1";
            this.glControl1.TabIndex = 0;
            this.glControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.glControl1_Paint);
            this.glControl1.Resize += new System.EventHandler(this.glControl1_Resize);
            this.glControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseDown);
            this.glControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseMove);
            this.glControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseUp);
            this.glControl1.MouseEnter += new System.EventHandler(this.glControl1_MouseEnter);
            this.glControl1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseWheel);
            // 
            // timerAnimatie
            // 
            this.timerAnimatie.Interval = 40;
            this.timerAnimatie.Tick += new System.EventHandler(this.timerAnimatie_Tick);
            // 
            // MainformGarlenor
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainformGarlenor";
            this.Text = "Garlenor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainformGarlenor_FormClosing);
            this.Load += new System.EventHandler(this.MainformGarlenor_Load);
            this.Shown += new System.EventHandler(this.MainformGarlenor_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemLogin;
        private System.Windows.Forms.ToolStripMenuItem menuItemLogins;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpellen;
        private System.Windows.Forms.ToolStripMenuItem menuItemBord;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpelen;
        private System.Windows.Forms.ToolStripMenuItem menuItemBordBewegen;
        private System.Windows.Forms.ToolStripMenuItem menuItemVrijZetten;
        private System.Windows.Forms.ToolStripMenuItem menuItemBordNietActief;
        private System.Windows.Forms.ToolStripMenuItem menuItemBeginStelling;
        private System.Windows.Forms.ToolStripMenuItem menuItemToetsCombinaties;
        private System.Windows.Forms.ToolStripMenuItem menuItemStellingOpenen;
        private System.Windows.Forms.ToolStripMenuItem menuItemStellingOpslaan;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpelOpslaan;
        private System.Windows.Forms.ToolStripMenuItem menuItemVorigBord;
        private System.Windows.Forms.ToolStripMenuItem menuItemVolgendBord;
        private System.Windows.Forms.ToolStripMenuItem menuItemInstellingen;
        private System.Windows.Forms.ToolStripMenuItem menuItemAlgemeneInstellingen;
        private System.Windows.Forms.ToolStripMenuItem menuItemWelkomstBoodschap;
        private System.Windows.Forms.ToolStripComboBox comboBoxSpelModus;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label labelSpelInfo;
        private System.Windows.Forms.Panel panelSpel;
        private System.Windows.Forms.Label labelKlok;
        private System.Windows.Forms.CheckBox checkBoxRemise;
        private System.Windows.Forms.Button buttonOpgeven;
        private System.Windows.Forms.Button buttonBerichtSturen;
        private System.Windows.Forms.DataGridView dataGridViewBerichten;
        private System.Windows.Forms.Panel panelBerichten;
        private System.Windows.Forms.Button buttonBerichtVerwijderen;
        private System.Windows.Forms.Button buttonAlleBerichtenVerwijderen;
        private System.Windows.Forms.Timer timerServer;
        private System.Windows.Forms.Timer timerKlok;
        private System.Windows.Forms.ToolStripMenuItem menuItemResultaten;
        private OpenTK.GLControl glControl1;
        private System.Windows.Forms.Timer timerAnimatie;
    }
}
