namespace Garlenor
{
    partial class DlgLogin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxLoginNaam = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.buttonLoginMuteren = new System.Windows.Forms.Button();
            this.textBoxHeadTekst = new System.Windows.Forms.TextBox();
            this.buttonDoorgaanZonderLogin = new System.Windows.Forms.Button();
            this.checkBoxAutomatischInloggen = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // textBoxLoginNaam
            // 
            this.textBoxLoginNaam.Location = new System.Drawing.Point(104, 87);
            this.textBoxLoginNaam.Name = "textBoxLoginNaam";
            this.textBoxLoginNaam.Size = new System.Drawing.Size(135, 20);
            this.textBoxLoginNaam.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Login naam";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(104, 127);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(135, 20);
            this.textBoxPassword.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 134);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Password";
            // 
            // buttonLogin
            // 
            this.buttonLogin.Location = new System.Drawing.Point(104, 165);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(135, 23);
            this.buttonLogin.TabIndex = 4;
            this.buttonLogin.Text = "Login";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // buttonLoginMuteren
            // 
            this.buttonLoginMuteren.Location = new System.Drawing.Point(104, 229);
            this.buttonLoginMuteren.Name = "buttonLoginMuteren";
            this.buttonLoginMuteren.Size = new System.Drawing.Size(135, 23);
            this.buttonLoginMuteren.TabIndex = 5;
            this.buttonLoginMuteren.Text = "Nieuwe login / wijzigen";
            this.buttonLoginMuteren.UseVisualStyleBackColor = true;
            this.buttonLoginMuteren.Click += new System.EventHandler(this.buttonLoginMuteren_Click);
            // 
            // textBoxHeadTekst
            // 
            this.textBoxHeadTekst.Location = new System.Drawing.Point(37, 12);
            this.textBoxHeadTekst.Multiline = true;
            this.textBoxHeadTekst.Name = "textBoxHeadTekst";
            this.textBoxHeadTekst.ReadOnly = true;
            this.textBoxHeadTekst.Size = new System.Drawing.Size(202, 50);
            this.textBoxHeadTekst.TabIndex = 6;
            this.textBoxHeadTekst.Text = "Als u bent ingelogd, kunt u tegen anderen spelen of tegen de server. Niet ingelog" +
    "d ? Dan alleen tegen uzelf.";
            // 
            // buttonDoorgaanZonderLogin
            // 
            this.buttonDoorgaanZonderLogin.Location = new System.Drawing.Point(104, 194);
            this.buttonDoorgaanZonderLogin.Name = "buttonDoorgaanZonderLogin";
            this.buttonDoorgaanZonderLogin.Size = new System.Drawing.Size(135, 23);
            this.buttonDoorgaanZonderLogin.TabIndex = 7;
            this.buttonDoorgaanZonderLogin.Text = "Doorgaan zonder login";
            this.buttonDoorgaanZonderLogin.UseVisualStyleBackColor = true;
            this.buttonDoorgaanZonderLogin.Click += new System.EventHandler(this.buttonDoorgaanZonderLogin_Click);
            // 
            // checkBoxAutomatischInloggen
            // 
            this.checkBoxAutomatischInloggen.AutoSize = true;
            this.checkBoxAutomatischInloggen.Location = new System.Drawing.Point(106, 266);
            this.checkBoxAutomatischInloggen.Name = "checkBoxAutomatischInloggen";
            this.checkBoxAutomatischInloggen.Size = new System.Drawing.Size(127, 17);
            this.checkBoxAutomatischInloggen.TabIndex = 8;
            this.checkBoxAutomatischInloggen.Text = "Automatisch inloggen";
            this.checkBoxAutomatischInloggen.UseVisualStyleBackColor = true;
            // 
            // DlgLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 298);
            this.Controls.Add(this.checkBoxAutomatischInloggen);
            this.Controls.Add(this.buttonDoorgaanZonderLogin);
            this.Controls.Add(this.textBoxHeadTekst);
            this.Controls.Add(this.buttonLoginMuteren);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxLoginNaam);
            this.Name = "DlgLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Login";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgLogin_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgLogin_FormClosed);
            this.Load += new System.EventHandler(this.DlgLogin_Load);
            this.Shown += new System.EventHandler(this.DlgLogin_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxLoginNaam;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonLogin;
        private System.Windows.Forms.Button buttonLoginMuteren;
        private System.Windows.Forms.TextBox textBoxHeadTekst;
        private System.Windows.Forms.Button buttonDoorgaanZonderLogin;
        private System.Windows.Forms.CheckBox checkBoxAutomatischInloggen;
    }
}
