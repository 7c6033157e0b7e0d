/*
 * Lets an operator edit, replace or remove the welcome message kept in the database. On load, the
 * first column of the first row from SelectWelkomstBoodschap fills the text box. Commas are stored
 * as '~' and turned back into commas when read, so the sending and loading code must use the same
 * character. Sending deletes the stored message and then inserts the box text, so the new text
 * replaces the earlier one, while the remove button only deletes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Garlenor
{
    public class DlgWelkomstBoodschap : Form
    {
        private TextBox textBoxMessage;
        private Label labelMessage;
        private Button buttonVerstuurMessage;
        private Button buttonVerwijderBoodschap;

        private System.ComponentModel.IContainer components = null;
        public DlgWelkomstBoodschap()
        {
            InitializeComponent();
        }

        #region Message
        private void buttonVerstuurMessage_Click(object sender, EventArgs e)
        {
            // delete any welkomst message
            DbaseZonderDataTable lDbase = new DbaseZonderDataTable(); 
            // Deleting before inserting replaces the message instead of adding another row; the
            // load handlers in these dialogs read only the first row.
            lDbase.DeleteWelkomstBoodschap();
            // insert new welkomst message
            DbaseZonderDataTable lDbase1 = new DbaseZonderDataTable(); 
            lDbase1.InsertWelkomstBoodschap(textBoxMessage.Text.Replace(',', '~')); // rows come back comma-joined
            MessageBox.Show("Boodschap is toegevoegd");
        }
        private void DlgMessage_Load(object sender, EventArgs e)
        {
            // lees de welkomst message
            System.Data.DataTable lDataTable = null;
            DbaseVulDataTable lDbase = new DbaseVulDataTable();
            lDataTable = lDbase.SelectWelkomstBoodschap();
            if (lDataTable.Rows.Count > 0)
            {
                // Example: a stored "Hallo~ welkom" is shown as "Hallo, welkom".
                textBoxMessage.Text = lDataTable.Rows[0].ItemArray[0].ToString().Replace('~', ',');
            }
        }
        #endregion

        #region Form events / over schreven
        /// <summary>
        /// Removes the stored message without clearing the text box, so the text stays on screen
        /// and can be sent again.
        /// </summary>
        private void buttonVerwijderBoodschap_Click(object sender, EventArgs e)
        {
            DbaseZonderDataTable lDb = new DbaseZonderDataTable();
            lDb.DeleteWelkomstBoodschap();
            MessageBox.Show("Boodschap is verwijderd");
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
            textBoxMessage = new TextBox();
            labelMessage = new Label();
            buttonVerstuurMessage = new Button();
            buttonVerwijderBoodschap = new Button();
            this.SuspendLayout();
            // 
            // textBoxMessage
            // 
            textBoxMessage.Location = new Point(31, 43);
            textBoxMessage.Multiline = true;
            textBoxMessage.Name = "textBoxMessage";
            textBoxMessage.Size = new Size(500, 150);
            textBoxMessage.TabIndex = 0;
            // 
            // labelMessage
            // 
            labelMessage.AutoSize = true;
            labelMessage.Location = new Point(28, 18);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new Size(294, 13);
            labelMessage.TabIndex = 1;
            labelMessage.Text = "Vul hier de welkomstboodschap in, die de server moet geven";
            // 
            // buttonVerstuurMessage
            // 
            buttonVerstuurMessage.Location = new Point(31, 217);
            buttonVerstuurMessage.Name = "buttonVerstuurMessage";
            buttonVerstuurMessage.Size = new Size(151, 23);
            buttonVerstuurMessage.TabIndex = 2;
            buttonVerstuurMessage.Text = "Verstuur de boodschap";
            buttonVerstuurMessage.UseVisualStyleBackColor = true;
            buttonVerstuurMessage.Click += buttonVerstuurMessage_Click;
            // 
            // buttonVerwijderBoodschap
            // 
            buttonVerwijderBoodschap.Location = new Point(31, 259);
            buttonVerwijderBoodschap.Name = "buttonVerwijderBoodschap";
            buttonVerwijderBoodschap.Size = new Size(151, 23);
            buttonVerwijderBoodschap.TabIndex = 3;
            buttonVerwijderBoodschap.Text = "VerwijderBoodschap";
            buttonVerwijderBoodschap.UseVisualStyleBackColor = true;
            buttonVerwijderBoodschap.Click += buttonVerwijderBoodschap_Click;
            // 
            // DlgWelkomstBoodschap
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(580, 312);
            Controls.Add(buttonVerwijderBoodschap);
            Controls.Add(buttonVerstuurMessage);
            Controls.Add(labelMessage);
            Controls.Add(textBoxMessage);
            Name = "DlgWelkomstBoodschap";
            Text = "DlgWelkomstBoodschap";
            TopMost = true;
            Load += DlgMessage_Load;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
