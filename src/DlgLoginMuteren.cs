/*
 * Lets the user edit or remove the login whose id is held in Algemeen.mLoginId. On load it fetches
 * that login's row and shows its id, name and email. The name box is read-only, so only the
 * password and email can be changed. The confirm button writes name, password and email through
 * DbaseZonderDataTable and then closes. The delete button clears the logged-in time, deletes the
 * record and resets the shared login id and name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Garlenor
{
    public class DlgLoginMuteren : Form
    {
        /// <summary>
        /// Holds the row read on load: column 0 is the name and column 1 the email.
        /// </summary>
        private DataTable mDataTable;

        private TextBox textBoxLoginNaam;
        private Label labelLoginNaam;
        private TextBox textBoxPassword;
        private Label labelPassword;
        private Button buttonLoginAkkoord;
        private Button buttonDeleteLogin;
        private TextBox textBoxEmailAdres;
        private Label labelEmailAdres;
        private TextBox textBoxLoginId;
        private Label label1;
        private TextBox textBoxHeader;
        private System.ComponentModel.IContainer components = null;

        public DlgLoginMuteren()
        {
            InitializeComponent();
        }

        private void textBoxLoginNaam_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The logged-in time is updated before the record is deleted, and the email is passed with
        /// a '!' prefix. Afterwards mLoginId becomes 0 and mLoginNaam becomes empty, so other code
        /// reading them no longer finds this login.
        /// </summary>
        private void buttonDeleteLogin_Click(object sender, EventArgs e)
        {
            DbaseZonderDataTable dbase = new DbaseZonderDataTable();
            dbase.UpdateSpelerTijdstipIngelogd(Algemeen.mLoginId, false);

            DbaseZonderDataTable db = new DbaseZonderDataTable();
            db.DeleteSpeler(Algemeen.mLoginId, '!' + this.textBoxEmailAdres.Text);
            MessageBox.Show(this, "Login " + this.textBoxLoginNaam.Text + " is verwijderd");
            Algemeen.mLoginId = 0;
            Algemeen.mLoginNaam = "";

            Close();
        }

        /// <summary>
        /// Rows[0] needs the query to return at least one row; an empty table throws an exception
        /// here.
        /// </summary>
        private void DlgLoginMuteren_Load(object sender, EventArgs e)
        {
            textBoxLoginId.Text = Algemeen.mLoginId.ToString();
            DbaseVulDataTable db = new DbaseVulDataTable();
            mDataTable = db.GetALogin(Algemeen.mLoginId);
            this.textBoxLoginNaam.Text = mDataTable.Rows[0].ItemArray[0].ToString();
            this.textBoxEmailAdres.Text = mDataTable.Rows[0].ItemArray[1].ToString();
            this.buttonDeleteLogin.Text = "Verwijder login " + this.textBoxLoginNaam.Text;
        }
        /// <summary>
        /// Only the first missing field is reported, and the form then stays open. An empty email
        /// is accepted. Because the name box is read-only, its check fails only if the loaded name
        /// was empty.
        /// </summary>
        private void buttonLoginAkkoord_Click(object sender, EventArgs e)
        {
            if (textBoxLoginNaam.TextLength == 0)
                MessageBox.Show(this, "Naam login niet gevuld");
            else if (textBoxPassword.TextLength == 0)
                MessageBox.Show(this, "Password niet gevuld");
            else
            {
                DbaseZonderDataTable db = new DbaseZonderDataTable();
                db.UpdateLogin(Algemeen.mLoginId, this.textBoxLoginNaam.Text, this.textBoxPassword.Text, this.textBoxEmailAdres.Text);
                MessageBox.Show(this, "Login is aangepast");
                Close();
            }
        }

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

        private void InitializeComponent()
        {
            this.textBoxLoginNaam = new System.Windows.Forms.TextBox();
            this.labelLoginNaam = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.buttonLoginAkkoord = new System.Windows.Forms.Button();
            this.buttonDeleteLogin = new System.Windows.Forms.Button();
            this.textBoxEmailAdres = new System.Windows.Forms.TextBox();
            this.labelEmailAdres = new System.Windows.Forms.Label();
            this.textBoxLoginId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxHeader = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxLoginNaam
            // 
            this.textBoxLoginNaam.Location = new System.Drawing.Point(128, 106);
            this.textBoxLoginNaam.Name = "textBoxLoginNaam";
            this.textBoxLoginNaam.ReadOnly = true;
            this.textBoxLoginNaam.Size = new System.Drawing.Size(189, 20);
            this.textBoxLoginNaam.TabIndex = 12;
            this.textBoxLoginNaam.TextChanged += new System.EventHandler(this.textBoxLoginNaam_TextChanged);
            // 
            // labelLoginNaam
            // 
            this.labelLoginNaam.AutoSize = true;
            this.labelLoginNaam.Location = new System.Drawing.Point(48, 110);
            this.labelLoginNaam.Name = "labelLoginNaam";
            this.labelLoginNaam.Size = new System.Drawing.Size(62, 13);
            this.labelLoginNaam.TabIndex = 1;
            this.labelLoginNaam.Text = "Login naam";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(128, 138);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(189, 20);
            this.textBoxPassword.TabIndex = 2;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(47, 141);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(53, 13);
            this.labelPassword.TabIndex = 3;
            this.labelPassword.Text = "Password";
            // 
            // buttonLoginAkkoord
            // 
            this.buttonLoginAkkoord.Location = new System.Drawing.Point(128, 219);
            this.buttonLoginAkkoord.Name = "buttonLoginAkkoord";
            this.buttonLoginAkkoord.Size = new System.Drawing.Size(189, 23);
            this.buttonLoginAkkoord.TabIndex = 4;
            this.buttonLoginAkkoord.Text = "Login gegevens akkoord";
            this.buttonLoginAkkoord.UseVisualStyleBackColor = true;
            this.buttonLoginAkkoord.Click += new System.EventHandler(this.buttonLoginAkkoord_Click);
            // 
            // buttonDeleteLogin
            // 
            this.buttonDeleteLogin.Location = new System.Drawing.Point(128, 267);
            this.buttonDeleteLogin.Name = "buttonDeleteLogin";
            this.buttonDeleteLogin.Size = new System.Drawing.Size(189, 23);
            this.buttonDeleteLogin.TabIndex = 5;
            this.buttonDeleteLogin.Text = "Verwijder login";
            this.buttonDeleteLogin.UseVisualStyleBackColor = true;
            this.buttonDeleteLogin.Click += new System.EventHandler(this.buttonDeleteLogin_Click);
            // 
            // textBoxEmailAdres
            // 
            this.textBoxEmailAdres.Location = new System.Drawing.Point(128, 170);
            this.textBoxEmailAdres.Name = "textBoxEmailAdres";
            this.textBoxEmailAdres.Size = new System.Drawing.Size(189, 20);
            this.textBoxEmailAdres.TabIndex = 6;
            // 
            // labelEmailAdres
            // 
            this.labelEmailAdres.AutoSize = true;
            this.labelEmailAdres.Location = new System.Drawing.Point(47, 173);
            this.labelEmailAdres.Name = "labelEmailAdres";
            this.labelEmailAdres.Size = new System.Drawing.Size(61, 13);
            this.labelEmailAdres.TabIndex = 7;
            this.labelEmailAdres.Text = "Email adres";
            // 
            // textBoxLoginId
            // 
            this.textBoxLoginId.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLoginId.Location = new System.Drawing.Point(128, 69);
            this.textBoxLoginId.Name = "textBoxLoginId";
            this.textBoxLoginId.ReadOnly = true;
            this.textBoxLoginId.Size = new System.Drawing.Size(189, 20);
            this.textBoxLoginId.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Login Id";
            // 
            // textBoxHeader
            // 
            this.textBoxHeader.Location = new System.Drawing.Point(128, 22);
            this.textBoxHeader.Name = "textBoxHeader";
            this.textBoxHeader.ReadOnly = true;
            this.textBoxHeader.Size = new System.Drawing.Size(189, 20);
            this.textBoxHeader.TabIndex = 10;
            this.textBoxHeader.Text = "Wijzig login gegevens";
            // 
            // DlgLoginMuteren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 324);
            this.Controls.Add(this.textBoxHeader);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxLoginId);
            this.Controls.Add(this.labelEmailAdres);
            this.Controls.Add(this.textBoxEmailAdres);
            this.Controls.Add(this.buttonDeleteLogin);
            this.Controls.Add(this.buttonLoginAkkoord);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelLoginNaam);
            this.Controls.Add(this.textBoxLoginNaam);
            this.Name = "DlgLoginMuteren";
            this.Text = "LoginMuteren";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DlgLoginMuteren_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
