/*
 * Shows general settings for logging and the board size, and lets the user change the board's
 * width and depth. On load, the two board text boxes are filled from ConfiguratieUserSettings and
 * tooltips are attached. Typed sizes take effect only through the board button. That button
 * validates the input, writes the new sizes back to ConfiguratieUserSettings, has the main form
 * save the user settings, and then ends the application thread, so the program has to be started
 * again. When the form closes, a Yes answer resets the board boxes to the stored sizes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garlenor
{
    public class DlgAlgemeneInstellingen : Form
    {
        /// <summary>
        /// Shared by every instance. It must be assigned before the board button is clicked,
        /// because the click handler calls it to save the settings, and a null value throws a
        /// NullReferenceException there.
        /// </summary>
        public static MainformGarlenor mMainformGarlenor;

        private Label label24;
        private CheckBox checkBoxLoggingAnalyse;
        private Label label15;
        private TextBox textBoxLevelsInMonitor;
        private Label label12;
        private CheckBox checkBoxCumulatiefLog;
        /// <summary>
        /// Created with the components container, so Dispose releases it together with that
        /// container.
        /// </summary>
        private ToolTip toolTip1;
        private TextBox textBoxAantalVeldenX;
        private TextBox textBoxAantalVeldenY;
        private Button buttonAanpassenBordXY;
        private Label labelAantalVeldenX;
        private Label labelAantalVeldenY;
        private System.ComponentModel.IContainer components = null;

        public DlgAlgemeneInstellingen()
        {
            InitializeComponent();
        }

        private void DlgAlgemeneInstellingen_Load(object sender, EventArgs e)
        {
            textBoxAantalVeldenX.Text = ConfiguratieUserSettings.mXMax.ToString();
            textBoxAantalVeldenY.Text = ConfiguratieUserSettings.mYMax.ToString();
            toolTip1.SetToolTip(this.checkBoxCumulatiefLog, "Alle opeenvolgende acties, in plaats van alleen de laatste actie, van de computer worden in log geschreven");
            toolTip1.SetToolTip(this.checkBoxLoggingAnalyse, "Logboek beschrijven met punten waarderingen voor de keuze van de beste actie");
            toolTip1.SetToolTip(this.textBoxLevelsInMonitor, "Hoeveel denklevels worden in het logboek weggeschreven");

            toolTip1.SetToolTip(buttonAanpassenBordXY, "Hiermee worden aangepaste bordafmetingen doorgevoerd, waarbij het programma moet worden herstart");
            toolTip1.SetToolTip(textBoxAantalVeldenX, "Aanpassing wordt alleen doorgevoerd met knop");
            toolTip1.SetToolTip(textBoxAantalVeldenY, "Aanpassing wordt alleen doorgevoerd met knop");
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// Closing is never cancelled here. Yes copies the stored sizes back into the board boxes,
        /// which drops any unsaved typing, and No leaves everything as it is.
        /// </summary>
        private void DlgAlgemeneInstellingen_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Instellingen log / monitor opslaan ?", "", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                textBoxAantalVeldenX.Text = ConfiguratieUserSettings.mXMax.ToString();
                textBoxAantalVeldenY.Text = ConfiguratieUserSettings.mYMax.ToString();
            }
        }
        /// <summary>
        /// Checks run in order and stop at the first failure: confirmation, parsing, odd width,
        /// then even depth. Only one size is checked for parity per click. With width 8 and depth
        /// 7, only the width message shows and the width box is reset to the stored value. Width 9
        /// and depth 8 pass all checks.
        /// </summary>
        private void buttonAanpassenBordXY_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Bordafmetingen worden aangepast en het programma wordt afgesloten. Aangepaste parameter instellingen van het vorige scherm worden niet bewaard, dus doe dat eerst.", "Aanpassen bord afmetingen", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;
            // Only whole numbers from 0 to 255 are taken; any other text is reported.
            Byte x, y;
            if (!Byte.TryParse(textBoxAantalVeldenX.Text, out x) || !Byte.TryParse(textBoxAantalVeldenY.Text, out y))
            {
                MessageBox.Show(this, "Breedte en diepte moeten hele getallen van 0 tot en met 255 zijn");
                return;
            }
            if ((x % 2) == 0)
            {
                MessageBox.Show(this, "Breedte moet oneven zijn");
                textBoxAantalVeldenX.Text = ConfiguratieUserSettings.mXMax.ToString();
                return;
            }
            else if((y % 2) > 0)
            {
                MessageBox.Show(this, "Diepte moet even zijn");
                textBoxAantalVeldenY.Text = ConfiguratieUserSettings.mYMax.ToString();
                return;
            }
            ConfiguratieUserSettings.mXMax = x;
            ConfiguratieUserSettings.mYMax = y;
            // Saving happens before the thread exits, so the new sizes are kept for the next
            // start. Application.ExitThread ends this thread's message loop and closes its
            // windows.
            mMainformGarlenor.OpslaanUserConfigLocalSettings();
            Application.ExitThread();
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
            this.components = new System.ComponentModel.Container();
            this.label24 = new System.Windows.Forms.Label();
            this.checkBoxLoggingAnalyse = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxLevelsInMonitor = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxCumulatiefLog = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxAantalVeldenX = new System.Windows.Forms.TextBox();
            this.textBoxAantalVeldenY = new System.Windows.Forms.TextBox();
            this.buttonAanpassenBordXY = new System.Windows.Forms.Button();
            this.labelAantalVeldenX = new System.Windows.Forms.Label();
            this.labelAantalVeldenY = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(91, 32);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(114, 13);
            this.label24.TabIndex = 56;
            this.label24.Text = "Aanmaken log analyse";
            // 
            // checkBoxLoggingAnalyse
            // 
            this.checkBoxLoggingAnalyse.AutoSize = true;
            this.checkBoxLoggingAnalyse.Location = new System.Drawing.Point(222, 32);
            this.checkBoxLoggingAnalyse.Name = "checkBoxLoggingAnalyse";
            this.checkBoxLoggingAnalyse.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLoggingAnalyse.TabIndex = 55;
            this.checkBoxLoggingAnalyse.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(91, 92);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(86, 13);
            this.label15.TabIndex = 54;
            this.label15.Text = "Levels in monitor";
            // 
            // textBoxLevelsInMonitor
            // 
            this.textBoxLevelsInMonitor.Location = new System.Drawing.Point(221, 85);
            this.textBoxLevelsInMonitor.Name = "textBoxLevelsInMonitor";
            this.textBoxLevelsInMonitor.Size = new System.Drawing.Size(166, 20);
            this.textBoxLevelsInMonitor.TabIndex = 53;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(91, 59);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(112, 13);
            this.label12.TabIndex = 52;
            this.label12.Text = "Cumulatief log analyse";
            // 
            // checkBoxCumulatiefLog
            // 
            this.checkBoxCumulatiefLog.AutoSize = true;
            this.checkBoxCumulatiefLog.Location = new System.Drawing.Point(222, 59);
            this.checkBoxCumulatiefLog.Name = "checkBoxCumulatiefLog";
            this.checkBoxCumulatiefLog.Size = new System.Drawing.Size(15, 14);
            this.checkBoxCumulatiefLog.TabIndex = 51;
            this.checkBoxCumulatiefLog.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // textBoxAantalVeldenX
            // 
            this.textBoxAantalVeldenX.Location = new System.Drawing.Point(222, 174);
            this.textBoxAantalVeldenX.Name = "textBoxAantalVeldenX";
            this.textBoxAantalVeldenX.Size = new System.Drawing.Size(22, 20);
            this.textBoxAantalVeldenX.TabIndex = 57;
            // 
            // textBoxAantalVeldenY
            // 
            this.textBoxAantalVeldenY.Location = new System.Drawing.Point(222, 212);
            this.textBoxAantalVeldenY.Name = "textBoxAantalVeldenY";
            this.textBoxAantalVeldenY.Size = new System.Drawing.Size(22, 20);
            this.textBoxAantalVeldenY.TabIndex = 58;
            // 
            // buttonAanpassenBordXY
            // 
            this.buttonAanpassenBordXY.Location = new System.Drawing.Point(257, 174);
            this.buttonAanpassenBordXY.Name = "buttonAanpassenBordXY";
            this.buttonAanpassenBordXY.Size = new System.Drawing.Size(98, 58);
            this.buttonAanpassenBordXY.TabIndex = 59;
            this.buttonAanpassenBordXY.Text = "Bord aanpassen";
            this.buttonAanpassenBordXY.UseVisualStyleBackColor = true;
            this.buttonAanpassenBordXY.Click += new System.EventHandler(this.buttonAanpassenBordXY_Click);
            // 
            // labelAantalVeldenX
            // 
            this.labelAantalVeldenX.AutoSize = true;
            this.labelAantalVeldenX.Location = new System.Drawing.Point(109, 181);
            this.labelAantalVeldenX.Name = "labelAantalVeldenX";
            this.labelAantalVeldenX.Size = new System.Drawing.Size(96, 13);
            this.labelAantalVeldenX.TabIndex = 60;
            this.labelAantalVeldenX.Text = "Aantal velden X-as";
            // 
            // labelAantalVeldenY
            // 
            this.labelAantalVeldenY.AutoSize = true;
            this.labelAantalVeldenY.Location = new System.Drawing.Point(109, 219);
            this.labelAantalVeldenY.Name = "labelAantalVeldenY";
            this.labelAantalVeldenY.Size = new System.Drawing.Size(96, 13);
            this.labelAantalVeldenY.TabIndex = 61;
            this.labelAantalVeldenY.Text = "Aantal velden Y-as";
            // 
            // DlgAlgemeneInstellingen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 266);
            this.Controls.Add(this.labelAantalVeldenY);
            this.Controls.Add(this.labelAantalVeldenX);
            this.Controls.Add(this.buttonAanpassenBordXY);
            this.Controls.Add(this.textBoxAantalVeldenY);
            this.Controls.Add(this.textBoxAantalVeldenX);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.checkBoxLoggingAnalyse);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBoxLevelsInMonitor);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.checkBoxCumulatiefLog);
            this.Name = "DlgAlgemeneInstellingen";
            this.Text = "AlgemeneInstellingen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgAlgemeneInstellingen_FormClosing);
            this.Load += new System.EventHandler(this.DlgAlgemeneInstellingen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
