namespace Garlenor
{
    partial class DlgSpelerSpelOverzicht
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
            this.textBoxHeaderSpelVerzoeken = new System.Windows.Forms.TextBox();
            this.buttonNieuwSpelVerzoek = new System.Windows.Forms.Button();
            this.dataGridViewSpelVerzoeken = new System.Windows.Forms.DataGridView();
            this.textBoxHeaderMijnSpellen = new System.Windows.Forms.TextBox();
            this.buttonNieuwSpelTegenServer = new System.Windows.Forms.Button();
            this.dataGridViewMijnSpellen = new System.Windows.Forms.DataGridView();
            this.textBoxHeaderSpelers = new System.Windows.Forms.TextBox();
            this.dataGridViewSpelers = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpelVerzoeken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMijnSpellen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpelers)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxHeaderSpelVerzoeken
            // 
            this.textBoxHeaderSpelVerzoeken.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxHeaderSpelVerzoeken.Location = new System.Drawing.Point(12, 10);
            this.textBoxHeaderSpelVerzoeken.Name = "textBoxHeaderSpelVerzoeken";
            this.textBoxHeaderSpelVerzoeken.ReadOnly = true;
            this.textBoxHeaderSpelVerzoeken.Size = new System.Drawing.Size(600, 20);
            this.textBoxHeaderSpelVerzoeken.TabIndex = 5;
            this.textBoxHeaderSpelVerzoeken.Text = "Open spel verzoeken. Klik op een regel om op het verzoek in te gaan of akkoord te geven";
            // 
            // buttonNieuwSpelVerzoek
            // 
            this.buttonNieuwSpelVerzoek.Location = new System.Drawing.Point(12, 36);
            this.buttonNieuwSpelVerzoek.Name = "buttonNieuwSpelVerzoek";
            this.buttonNieuwSpelVerzoek.Size = new System.Drawing.Size(180, 23);
            this.buttonNieuwSpelVerzoek.TabIndex = 0;
            this.buttonNieuwSpelVerzoek.Text = "Nieuw spel verzoek";
            this.buttonNieuwSpelVerzoek.UseVisualStyleBackColor = true;
            this.buttonNieuwSpelVerzoek.Click += new System.EventHandler(this.buttonNieuwSpelVerzoek_Click);
            // 
            // dataGridViewSpelVerzoeken
            // 
            this.dataGridViewSpelVerzoeken.AllowUserToAddRows = false;
            this.dataGridViewSpelVerzoeken.AllowUserToDeleteRows = false;
            this.dataGridViewSpelVerzoeken.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSpelVerzoeken.Location = new System.Drawing.Point(12, 65);
            this.dataGridViewSpelVerzoeken.Name = "dataGridViewSpelVerzoeken";
            this.dataGridViewSpelVerzoeken.ReadOnly = true;
            this.dataGridViewSpelVerzoeken.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewSpelVerzoeken.TabIndex = 1;
            this.dataGridViewSpelVerzoeken.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSpelVerzoeken_CellMouseClick);
            // 
            // textBoxHeaderMijnSpellen
            // 
            this.textBoxHeaderMijnSpellen.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxHeaderMijnSpellen.Location = new System.Drawing.Point(12, 280);
            this.textBoxHeaderMijnSpellen.Name = "textBoxHeaderMijnSpellen";
            this.textBoxHeaderMijnSpellen.ReadOnly = true;
            this.textBoxHeaderMijnSpellen.Size = new System.Drawing.Size(600, 20);
            this.textBoxHeaderMijnSpellen.TabIndex = 6;
            this.textBoxHeaderMijnSpellen.Text = "Mijn lopende spellen. Ga naar het speelbord door op een regel te klikken";
            // 
            // buttonNieuwSpelTegenServer
            // 
            this.buttonNieuwSpelTegenServer.Location = new System.Drawing.Point(12, 306);
            this.buttonNieuwSpelTegenServer.Name = "buttonNieuwSpelTegenServer";
            this.buttonNieuwSpelTegenServer.Size = new System.Drawing.Size(180, 23);
            this.buttonNieuwSpelTegenServer.TabIndex = 2;
            this.buttonNieuwSpelTegenServer.Text = "Nieuw spel tegen de server";
            this.buttonNieuwSpelTegenServer.UseVisualStyleBackColor = true;
            this.buttonNieuwSpelTegenServer.Click += new System.EventHandler(this.buttonNieuwSpelTegenServer_Click);
            // 
            // dataGridViewMijnSpellen
            // 
            this.dataGridViewMijnSpellen.AllowUserToAddRows = false;
            this.dataGridViewMijnSpellen.AllowUserToDeleteRows = false;
            this.dataGridViewMijnSpellen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMijnSpellen.Location = new System.Drawing.Point(12, 335);
            this.dataGridViewMijnSpellen.Name = "dataGridViewMijnSpellen";
            this.dataGridViewMijnSpellen.ReadOnly = true;
            this.dataGridViewMijnSpellen.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewMijnSpellen.TabIndex = 3;
            this.dataGridViewMijnSpellen.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewMijnSpellen_CellMouseClick);
            // 
            // textBoxHeaderSpelers
            // 
            this.textBoxHeaderSpelers.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxHeaderSpelers.Location = new System.Drawing.Point(630, 10);
            this.textBoxHeaderSpelers.Name = "textBoxHeaderSpelers";
            this.textBoxHeaderSpelers.ReadOnly = true;
            this.textBoxHeaderSpelers.Size = new System.Drawing.Size(260, 20);
            this.textBoxHeaderSpelers.TabIndex = 7;
            this.textBoxHeaderSpelers.Text = "Spelers. Klik op een speler voor een bericht";
            // 
            // dataGridViewSpelers
            // 
            this.dataGridViewSpelers.AllowUserToAddRows = false;
            this.dataGridViewSpelers.AllowUserToDeleteRows = false;
            this.dataGridViewSpelers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSpelers.Location = new System.Drawing.Point(630, 65);
            this.dataGridViewSpelers.Name = "dataGridViewSpelers";
            this.dataGridViewSpelers.ReadOnly = true;
            this.dataGridViewSpelers.Size = new System.Drawing.Size(260, 470);
            this.dataGridViewSpelers.TabIndex = 4;
            this.dataGridViewSpelers.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSpelers_CellMouseClick);
            // 
            // DlgSpelerSpelOverzicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 550);
            this.Controls.Add(this.dataGridViewSpelers);
            this.Controls.Add(this.textBoxHeaderSpelers);
            this.Controls.Add(this.dataGridViewMijnSpellen);
            this.Controls.Add(this.buttonNieuwSpelTegenServer);
            this.Controls.Add(this.textBoxHeaderMijnSpellen);
            this.Controls.Add(this.dataGridViewSpelVerzoeken);
            this.Controls.Add(this.buttonNieuwSpelVerzoek);
            this.Controls.Add(this.textBoxHeaderSpelVerzoeken);
            this.Name = "DlgSpelerSpelOverzicht";
            this.Text = "SpelerSpelOverzicht";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DlgSpelerSpelOverzicht_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpelVerzoeken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMijnSpellen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpelers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxHeaderSpelVerzoeken;
        private System.Windows.Forms.Button buttonNieuwSpelVerzoek;
        private System.Windows.Forms.DataGridView dataGridViewSpelVerzoeken;
        private System.Windows.Forms.TextBox textBoxHeaderMijnSpellen;
        private System.Windows.Forms.Button buttonNieuwSpelTegenServer;
        private System.Windows.Forms.DataGridView dataGridViewMijnSpellen;
        private System.Windows.Forms.TextBox textBoxHeaderSpelers;
        private System.Windows.Forms.DataGridView dataGridViewSpelers;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}
