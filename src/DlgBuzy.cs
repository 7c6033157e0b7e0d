/*
 * Shows a small always-on-top window with a message supplied by the caller. The constructor builds
 * the controls first and then replaces the label's default text with that message. Any text change
 * has to come after InitializeComponent, because that call creates the label and sets its default
 * text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garlenor
{
    public class DlgBuzy : Form
    {
        private Label labelBezig;
        private System.ComponentModel.IContainer components = null;

        public DlgBuzy(String pMessage)
        {
            InitializeComponent();
            labelBezig.Text = pMessage;
        }

        private void FormLoad1(object sender, EventArgs e)
        {
       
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
            this.labelBezig = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelBezig
            // 
            this.labelBezig.AutoSize = true;
            this.labelBezig.Location = new System.Drawing.Point(64, 47);
            this.labelBezig.Name = "labelBezig";
            this.labelBezig.Size = new System.Drawing.Size(95, 13);
            this.labelBezig.TabIndex = 0;
            this.labelBezig.Text = "De server denkt ...";
            // 
            // DlgBuzy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(236, 126);
            this.Controls.Add(this.labelBezig);
            this.Name = "DlgBuzy";
            this.Text = "Buzy";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormLoad1);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
