/*
 * Dialog for adding a login: it collects a login name, password and email address, and acts only
 * when the OK button is clicked. The checks run in a fixed order: the email text first, then
 * LoginAanwezig against the database. Each failed check shows a message and returns with the
 * dialog still open, so the user can correct the input. Only when both checks pass is
 * NieuweAccount called, after which a confirmation is shown and the dialog closes itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Garlenor
{
    public class DlgLoginToevoegen : Form
    {
        private TextBox textBox1;
        private TextBox textBoxLoginNaam;
        private TextBox textBoxPassword;
        private TextBox textBoxEmailAdres;
        private Label labelLoginNaam;
        private Label labelPassword;
        private Label labelEmailAdres;
        private Button buttonLoginOK;

        private System.ComponentModel.IContainer components = null;
        public DlgLoginToevoegen()
        {
            InitializeComponent();
        }

        #region Login toevoegen
        #region NieuweAccount
        /// <summary>
        /// The email test only looks for an '@' and a '.' anywhere in the text, in any order, so
        /// "a.b@c" passes and an empty box fails.
        /// </summary>
        private void buttonLoginOK_Click(object sender, EventArgs e)
        {
            // ervoor zorgen dat het emailadres geldig is
            if (!textBoxEmailAdres.Text.Contains("@") || !textBoxEmailAdres.Text.Contains("."))
            {
                MessageBox.Show(this, "Ongeldig email adres");
                return;
            }
            if (LoginAanwezig())
            {
                MessageBox.Show(this, "Login bestaat al");
                return;
            }
            // alleen als deze er niet is wordt deze aangemaakt
            DbaseZonderDataTable lDbaseZonderDataTable= new DbaseZonderDataTable();
            // Only the email address text is passed on; the login name and password typed in are
            // used solely for the existence check before this call.
            lDbaseZonderDataTable.NieuweAccount(textBoxEmailAdres.Text);
            MessageBox.Show(this, "Login is toegevoegd");
            Close();
        }
        #endregion

        #region LoginAanwezig
        /// <summary>
        /// Builds a DBaseLogin from the login name and password boxes and returns true when
        /// CheckAccountAanwezig yields one or more rows; an empty table gives false.
        /// </summary>
        private Boolean LoginAanwezig()
        {
            Boolean lLoginGevonden = false;
            DBaseLogin lDBaseLogin = new DBaseLogin(textBoxLoginNaam.Text.ToString(), textBoxPassword.Text);
            DataTable lDataTable = lDBaseLogin.CheckAccountAanwezig();
            if (lDataTable.Rows.Count > 0)
            {
                // dit account is al aanwezig
                lLoginGevonden = true;
            }
            return lLoginGevonden;
        }
        #endregion
        #endregion

        #region Form events / over schreven
        private void DlgLoginToevoegen_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Extra gemaakte public functies

        #endregion

        #region Extra gemaakte private functies

        #endregion

        #region Tijdens copile wordt de volgende code automatisch geschreven  !!!! wordt dus overschreven NIET toevoegen !!!!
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBoxLoginNaam = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxEmailAdres = new System.Windows.Forms.TextBox();
            this.labelLoginNaam = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelEmailAdres = new System.Windows.Forms.Label();
            this.buttonLoginOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.Location = new System.Drawing.Point(106, 32);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(242, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "Voer nieuwe login toe";
            // 
            // textBoxLoginNaam
            // 
            this.textBoxLoginNaam.Location = new System.Drawing.Point(106, 86);
            this.textBoxLoginNaam.Name = "textBoxLoginNaam";
            this.textBoxLoginNaam.Size = new System.Drawing.Size(242, 20);
            this.textBoxLoginNaam.TabIndex = 1;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(106, 122);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(242, 20);
            this.textBoxPassword.TabIndex = 2;
            // 
            // textBoxEmailAdres
            // 
            this.textBoxEmailAdres.Location = new System.Drawing.Point(106, 160);
            this.textBoxEmailAdres.Name = "textBoxEmailAdres";
            this.textBoxEmailAdres.Size = new System.Drawing.Size(242, 20);
            this.textBoxEmailAdres.TabIndex = 3;
            // 
            // labelLoginNaam
            // 
            this.labelLoginNaam.AutoSize = true;
            this.labelLoginNaam.Location = new System.Drawing.Point(31, 89);
            this.labelLoginNaam.Name = "labelLoginNaam";
            this.labelLoginNaam.Size = new System.Drawing.Size(62, 13);
            this.labelLoginNaam.TabIndex = 4;
            this.labelLoginNaam.Text = "Login naam";
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(32, 125);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(53, 13);
            this.labelPassword.TabIndex = 5;
            this.labelPassword.Text = "Password";
            // 
            // labelEmailAdres
            // 
            this.labelEmailAdres.AutoSize = true;
            this.labelEmailAdres.Location = new System.Drawing.Point(32, 163);
            this.labelEmailAdres.Name = "labelEmailAdres";
            this.labelEmailAdres.Size = new System.Drawing.Size(61, 13);
            this.labelEmailAdres.TabIndex = 6;
            this.labelEmailAdres.Text = "Email adres";
            // 
            // buttonLoginOK
            // 
            this.buttonLoginOK.Location = new System.Drawing.Point(106, 205);
            this.buttonLoginOK.Name = "buttonLoginOK";
            this.buttonLoginOK.Size = new System.Drawing.Size(242, 23);
            this.buttonLoginOK.TabIndex = 7;
            this.buttonLoginOK.Text = "Akkoord ingevoerde gegevens nieuwe login";
            this.buttonLoginOK.UseVisualStyleBackColor = true;
            this.buttonLoginOK.Click += new System.EventHandler(this.buttonLoginOK_Click);
            // 
            // DlgLoginToevoegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 266);
            this.Controls.Add(this.buttonLoginOK);
            this.Controls.Add(this.labelEmailAdres);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelLoginNaam);
            this.Controls.Add(this.textBoxEmailAdres);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxLoginNaam);
            this.Controls.Add(this.textBox1);
            this.Name = "DlgLoginToevoegen";
            this.Text = "LoginToevoegen";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DlgLoginToevoegen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
