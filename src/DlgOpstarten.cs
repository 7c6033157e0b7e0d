/*
 * Shows a borderless window with the program name and a startup message, centred on screen and
 * kept out of the taskbar; it has no behaviour besides its layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garlenor
{
    /// <summary>
    /// Splash window shown while the program starts; DlgLogin closes it by its name "DlgOpstarten".
    /// </summary>
    public class DlgOpstarten : Form
    {
        private Label labelNaam;
        private Label labelOpstarten;
        private System.ComponentModel.IContainer components = null;

        public DlgOpstarten()
        {
            InitializeComponent();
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

        /// <summary>
        /// Without a border there is no close button, so the window stays until other code closes
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelNaam = new System.Windows.Forms.Label();
            this.labelOpstarten = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelNaam
            // 
            this.labelNaam.AutoSize = true;
            this.labelNaam.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.labelNaam.Location = new System.Drawing.Point(40, 30);
            this.labelNaam.Name = "labelNaam";
            this.labelNaam.Size = new System.Drawing.Size(140, 31);
            this.labelNaam.TabIndex = 0;
            this.labelNaam.Text = "Garlenor";
            // 
            // labelOpstarten
            // 
            this.labelOpstarten.AutoSize = true;
            this.labelOpstarten.Location = new System.Drawing.Point(44, 80);
            this.labelOpstarten.Name = "labelOpstarten";
            this.labelOpstarten.Size = new System.Drawing.Size(120, 13);
            this.labelOpstarten.TabIndex = 1;
            this.labelOpstarten.Text = "Bezig met opstarten...";
            // 
            // DlgOpstarten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 126);
            this.Controls.Add(this.labelOpstarten);
            this.Controls.Add(this.labelNaam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DlgOpstarten";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opstarten";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
