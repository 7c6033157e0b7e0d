/*
 * The constructor keeps the login id and shows the name. The OK button is also the form's
 * AcceptButton, so Enter triggers it too, and it asks DBaseLogin for rows matching that id and the
 * typed password. The caller shows the dialog modally and afterwards reads mDialogResult; closing
 * the window any other way leaves it empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Garlenor
{
    /// <summary>
    /// Asks the password of one login before it may be changed or deleted. mDialogResult becomes
    /// "PasswordOK" and the dialog closes only when the password is right; a wrong one is reported
    /// and the dialog stays open.
    /// </summary>
    public class DlgLoginCheckPassword : Form
    {
        /// <summary>
        /// Stays empty unless the password matched, so a caller must compare it with "PasswordOK"
        /// rather than rely on the form's DialogResult.
        /// </summary>
        public string mDialogResult = "";
        private int mLoginId;

        private Label labelLoginNaam;
        private TextBox textBoxPassword;
        private Label labelPassword;
        private Button buttonOK;
        private System.ComponentModel.IContainer components = null;

        public DlgLoginCheckPassword(int pLoginId, string pNaam)
        {
            InitializeComponent();
            mLoginId = pLoginId;
            labelLoginNaam.Text = "Login: " + pNaam;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // DBaseLogin zet Algemeen.mLoginNaam en mPassword; de huidige waarden blijven zo staan
            DBaseLogin lDBaseLogin = new DBaseLogin(Algemeen.mLoginNaam, Algemeen.mPassword);
            DataTable lDataTable = lDBaseLogin.GetLoginIdPasswordFromDatabase(mLoginId, textBoxPassword.Text);
            // At least one returned row counts as a match; an empty table keeps the dialog open so
            // the user can try again.
            if (lDataTable.Rows.Count > 0)
            {
                mDialogResult = "PasswordOK";
                Close();
            }
            else
            {
                MessageBox.Show(this, "Password fout");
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
            this.labelLoginNaam = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelLoginNaam
            // 
            this.labelLoginNaam.AutoSize = true;
            this.labelLoginNaam.Location = new System.Drawing.Point(32, 24);
            this.labelLoginNaam.Name = "labelLoginNaam";
            this.labelLoginNaam.Size = new System.Drawing.Size(36, 13);
            this.labelLoginNaam.TabIndex = 0;
            this.labelLoginNaam.Text = "Login:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(106, 58);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(160, 20);
            this.textBoxPassword.TabIndex = 1;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(32, 61);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(53, 13);
            this.labelPassword.TabIndex = 2;
            this.labelPassword.Text = "Password";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(106, 96);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(160, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // DlgLoginCheckPassword
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelLoginNaam);
            this.Name = "DlgLoginCheckPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Password controle";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
