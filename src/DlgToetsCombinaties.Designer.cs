namespace Garlenor
{
    partial class DlgToetsCombinaties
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
            this.textboxHelp = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // textboxHelp
            // 
            this.textboxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textboxHelp.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textboxHelp.Location = new System.Drawing.Point(0, 0);
            this.textboxHelp.Name = "textboxHelp";
            this.textboxHelp.Size = new System.Drawing.Size(244, 231);
            this.textboxHelp.TabIndex = 0;
            this.textboxHelp.Text = "";
            // 
            // DlgToetsCombinaties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 231);
            this.Controls.Add(this.textboxHelp);
            this.Name = "DlgToetsCombinaties";
            this.Text = "Toetscombinaties";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormLoad);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox textboxHelp;
    }
}
