namespace Garlenor
{
    partial class DlgStuurBericht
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
            this.textBoxBericht = new System.Windows.Forms.TextBox();
            this.buttonStuurBericht = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxBericht
            // 
            this.textBoxBericht.Location = new System.Drawing.Point(40, 25);
            this.textBoxBericht.Multiline = true;
            this.textBoxBericht.Name = "textBoxBericht";
            this.textBoxBericht.Size = new System.Drawing.Size(384, 94);
            this.textBoxBericht.TabIndex = 0;
            // 
            // buttonStuurBericht
            // 
            this.buttonStuurBericht.Location = new System.Drawing.Point(40, 135);
            this.buttonStuurBericht.Name = "buttonStuurBericht";
            this.buttonStuurBericht.Size = new System.Drawing.Size(384, 23);
            this.buttonStuurBericht.TabIndex = 1;
            this.buttonStuurBericht.Text = "Stuur dit bericht aan";
            this.buttonStuurBericht.UseVisualStyleBackColor = true;
            this.buttonStuurBericht.Click += new System.EventHandler(this.buttonStuurBericht_Click);
            // 
            // DlgStuurBericht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 179);
            this.Controls.Add(this.buttonStuurBericht);
            this.Controls.Add(this.textBoxBericht);
            this.Name = "DlgStuurBericht";
            this.Text = "StuurBericht";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxBericht;
        private System.Windows.Forms.Button buttonStuurBericht;
    }
}
