/*
 * Shows the stored welcome message to the user until they dismiss that exact text. On load it
 * reads the message from the database and closes at once when the server is offline. Otherwise it
 * compares the message with a copy saved in a file under the user's ApplicationData folder. When
 * no message exists, or the file holds exactly the same text, the dialog closes before it is seen.
 * Clicking the button writes the current text to that file, so later loads with unchanged text
 * close the dialog, while edited server text shows it again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Garlenor
{
    public class DlgWelkomstBoodschapOfNiet : Form
    {
        public InterfaceMessage mInterfaceMessage;
        private Button buttonNoMessage;
        private System.ComponentModel.IContainer components = null;
        private TextBox textBoxMessage;
        public DlgWelkomstBoodschapOfNiet()
        {
            InitializeComponent();
        }
        #region Message
        private void DlgMessageOrNot_Load(object sender, EventArgs e)
        {
            System.Data.DataTable lDataTable = null;
            DbaseVulDataTable lDbase = new DbaseVulDataTable();
            lDataTable = lDbase.SelectWelkomstBoodschap();

            // With the server offline the dialog closes before the text box is filled or the file
            // is touched.
            if (Algemeen.mServerOnline == false)
            {
                Close();
                return;
            }

            // lees de welkomst message
            if (lDataTable.Rows.Count > 0)
            {
                textBoxMessage.Text = lDataTable.Rows[0].ItemArray[0].ToString().Replace('~', ',');
            }
            // The folder and file path are built the same way in buttonNoMessage_Click; both must
            // stay identical, or the saved copy is never found and the message appears on every
            // load.
            string lAppdatafolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Algemeen.mMapGarlenorLogFile + "\\";
            if (!Directory.Exists(lAppdatafolder))
            {
                Directory.CreateDirectory(lAppdatafolder);
            }
            var lPathFileWelkomstMessage = lAppdatafolder + Algemeen.mGarlenorMessage; // bestandsnaam voor welkomst message
            var lPathFileWelkomstMessageExt = lPathFileWelkomstMessage + Algemeen.mFileExtension; // extentie
            String lMessageUitFile = "";
            if (File.Exists(lPathFileWelkomstMessageExt))
            {
                StreamReader lReadFile = new StreamReader(lPathFileWelkomstMessageExt);
                // A read error is caught and ignored, leaving lMessageUitFile empty, so the
                // comparison below treats the message as not yet dismissed and the dialog stays
                // open.
                try
                {
                    lMessageUitFile = lReadFile.ReadToEnd();
                    lReadFile.Close();
                }
                catch { }
            }
            // Exact comparison: any change in the server text, even whitespace, shows the message
            // again. With no stored message the dialog closes.
            if (lDataTable.Rows.Count == 0 || lMessageUitFile == textBoxMessage.Text)
            { Close(); return; } // message hetzelde als in txtfile
        }
        private void buttonNoMessage_Click(object sender, EventArgs e)
        {
            string lAppdatafolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Algemeen.mMapGarlenorLogFile + "\\";
            if (!Directory.Exists(lAppdatafolder))
            {
                Directory.CreateDirectory(lAppdatafolder);
            }
            var lPathFileWelkomstMessage = lAppdatafolder + Algemeen.mGarlenorMessage; // bestandsnaam voor welkomst message
            var lPathFileWelkomstMessageExt = lPathFileWelkomstMessage + Algemeen.mFileExtension; // extentie
            // Passing false overwrites rather than appends, so the file holds only the last
            // dismissed text, which is exactly what the load handler compares against.
            StreamWriter lWriteFile = new StreamWriter(lPathFileWelkomstMessageExt, false);
            lWriteFile.Write(textBoxMessage.Text);
            lWriteFile.Close();
            Close();
        }
        #endregion

        #region Form events / over schreven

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
            this.buttonNoMessage = new System.Windows.Forms.Button();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonNoMessage
            // 
            this.buttonNoMessage.Location = new System.Drawing.Point(58, 209);
            this.buttonNoMessage.Name = "buttonNoMessage";
            this.buttonNoMessage.Size = new System.Drawing.Size(209, 23);
            this.buttonNoMessage.TabIndex = 1;
            this.buttonNoMessage.Text = "Deze melding niet meer tonen";
            this.buttonNoMessage.UseVisualStyleBackColor = true;
            this.buttonNoMessage.Click += new System.EventHandler(this.buttonNoMessage_Click);
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Location = new System.Drawing.Point(58, 36);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.Size = new System.Drawing.Size(500, 150);
            this.textBoxMessage.TabIndex = 2;
            this.textBoxMessage.WordWrap = false;
            // 
            // DlgWelkomstBoodschapOfNiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 266);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.buttonNoMessage);
            this.Name = "DlgWelkomstBoodschapOfNiet";
            this.Text = "WelkomstBoodschapOfNiet";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DlgMessageOrNot_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
