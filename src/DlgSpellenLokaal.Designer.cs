namespace Garlenor
{
    partial class DlgSpellenLokaal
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridViewMijnSpellen = new System.Windows.Forms.DataGridView();
            this.buttonNieuwSpel = new System.Windows.Forms.Button();
            this.buttonToonEindeSpellen = new System.Windows.Forms.Button();
            this.textBoxHeaderDataGridView = new System.Windows.Forms.TextBox();
            this.buttonToonLopendeSpellen = new System.Windows.Forms.Button();
            this.checkBoxAlternatiefBord = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMijnSpellen)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridViewMijnSpellen);
            this.panel1.Location = new System.Drawing.Point(38, 105);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(645, 214);
            this.panel1.TabIndex = 0;
            // 
            // dataGridViewMijnSpellen
            // 
            this.dataGridViewMijnSpellen.AllowUserToAddRows = false;
            this.dataGridViewMijnSpellen.AllowUserToDeleteRows = false;
            this.dataGridViewMijnSpellen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMijnSpellen.Location = new System.Drawing.Point(27, 25);
            this.dataGridViewMijnSpellen.Name = "dataGridViewMijnSpellen";
            this.dataGridViewMijnSpellen.ReadOnly = true;
            this.dataGridViewMijnSpellen.Size = new System.Drawing.Size(104, 86);
            this.dataGridViewMijnSpellen.TabIndex = 0;
            this.dataGridViewMijnSpellen.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewMijnSpellen_CellMouseClick);
            // 
            // buttonNieuwSpel
            // 
            this.buttonNieuwSpel.Location = new System.Drawing.Point(38, 40);
            this.buttonNieuwSpel.Name = "buttonNieuwSpel";
            this.buttonNieuwSpel.Size = new System.Drawing.Size(151, 23);
            this.buttonNieuwSpel.TabIndex = 1;
            this.buttonNieuwSpel.Text = "Nieuw spel tegen jezelf";
            this.buttonNieuwSpel.UseVisualStyleBackColor = true;
            this.buttonNieuwSpel.Click += new System.EventHandler(this.buttonNieuwSpel_Click);
            // 
            // buttonToonEindeSpellen
            // 
            this.buttonToonEindeSpellen.Location = new System.Drawing.Point(527, 40);
            this.buttonToonEindeSpellen.Name = "buttonToonEindeSpellen";
            this.buttonToonEindeSpellen.Size = new System.Drawing.Size(156, 23);
            this.buttonToonEindeSpellen.TabIndex = 2;
            this.buttonToonEindeSpellen.Text = "Toon bëindigde spellen";
            this.buttonToonEindeSpellen.UseVisualStyleBackColor = true;
            this.buttonToonEindeSpellen.Click += new System.EventHandler(this.buttonToonEindeSpellen_Click);
            // 
            // textBoxHeaderDataGridView
            // 
            this.textBoxHeaderDataGridView.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxHeaderDataGridView.Location = new System.Drawing.Point(38, 10);
            this.textBoxHeaderDataGridView.Name = "textBoxHeaderDataGridView";
            this.textBoxHeaderDataGridView.ReadOnly = true;
            this.textBoxHeaderDataGridView.Size = new System.Drawing.Size(645, 20);
            this.textBoxHeaderDataGridView.TabIndex = 3;
            // 
            // buttonToonLopendeSpellen
            // 
            this.buttonToonLopendeSpellen.Location = new System.Drawing.Point(276, 40);
            this.buttonToonLopendeSpellen.Name = "buttonToonLopendeSpellen";
            this.buttonToonLopendeSpellen.Size = new System.Drawing.Size(156, 23);
            this.buttonToonLopendeSpellen.TabIndex = 4;
            this.buttonToonLopendeSpellen.Text = "Toon lopende spellen";
            this.buttonToonLopendeSpellen.UseVisualStyleBackColor = true;
            this.buttonToonLopendeSpellen.Click += new System.EventHandler(this.buttonToonLopendeSpellen_Click);
            // 
            // checkBoxAlternatiefBord
            // 
            this.checkBoxAlternatiefBord.AutoSize = true;
            this.checkBoxAlternatiefBord.Location = new System.Drawing.Point(38, 72);
            this.checkBoxAlternatiefBord.Name = "checkBoxAlternatiefBord";
            this.checkBoxAlternatiefBord.Size = new System.Drawing.Size(166, 17);
            this.checkBoxAlternatiefBord.TabIndex = 5;
            this.checkBoxAlternatiefBord.Text = "Begin met alternatieve stelling";
            this.checkBoxAlternatiefBord.UseVisualStyleBackColor = true;
            // 
            // DlgSpellenLokaal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 348);
            this.Controls.Add(this.checkBoxAlternatiefBord);
            this.Controls.Add(this.buttonToonLopendeSpellen);
            this.Controls.Add(this.textBoxHeaderDataGridView);
            this.Controls.Add(this.buttonToonEindeSpellen);
            this.Controls.Add(this.buttonNieuwSpel);
            this.Controls.Add(this.panel1);
            this.Name = "DlgSpellenLokaal";
            this.Text = "SpellenLokaal";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DlgSpellenLokaal_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMijnSpellen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridViewMijnSpellen;
        private System.Windows.Forms.Button buttonNieuwSpel;
        private System.Windows.Forms.Button buttonToonEindeSpellen;
        private System.Windows.Forms.TextBox textBoxHeaderDataGridView;
        private System.Windows.Forms.Button buttonToonLopendeSpellen;
        private System.Windows.Forms.CheckBox checkBoxAlternatiefBord;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}
