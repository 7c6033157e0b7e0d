/*
 * Shows the current login's game results in a grid. The constructor loads the data right after
 * building the controls, so the grid is already filled before the form is displayed.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Garlenor
{
    public class DlgSpelResultaten : Form
    {
        private DataTable mDataTable;
        private Panel panel1;
        private DataGridView dataGridViewMijnSpellen;
        private System.ComponentModel.IContainer components = null;

        public DlgSpelResultaten()
        {
            InitializeComponent();
            LeesMijnSpellen();
        }

        /// <summary>
        /// Binding the DataTable generates the grid columns, so Columns[0] can only be set
        /// afterwards, and the result must have at least one column. Dock Fill makes the grid fill
        /// panel1, which keeps its fixed position and size on the form.
        /// </summary>
        private void LeesMijnSpellen()
        {
            DbaseVulDataTable db = new DbaseVulDataTable();
            mDataTable = db.GetMijnSpelResultaten(Algemeen.mLoginId);
            dataGridViewMijnSpellen.Show();
            dataGridViewMijnSpellen.DataSource = mDataTable;
            dataGridViewMijnSpellen.Columns[0].Width = 120;
            dataGridViewMijnSpellen.Columns[0].ReadOnly = true;
            dataGridViewMijnSpellen.Dock = DockStyle.Fill;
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridViewMijnSpellen = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMijnSpellen)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridViewMijnSpellen);
            this.panel1.Location = new System.Drawing.Point(103, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(983, 215);
            this.panel1.TabIndex = 0;
            // 
            // dataGridViewMijnSpellen
            // 
            this.dataGridViewMijnSpellen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMijnSpellen.Location = new System.Drawing.Point(59, 59);
            this.dataGridViewMijnSpellen.Name = "dataGridViewMijnSpellen";
            this.dataGridViewMijnSpellen.RowTemplate.Height = 24;
            this.dataGridViewMijnSpellen.Size = new System.Drawing.Size(856, 76);
            this.dataGridViewMijnSpellen.TabIndex = 0;
            // 
            // DlgSpelResultaten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1154, 389);
            this.Controls.Add(this.panel1);
            this.Name = "DlgSpelResultaten";
            this.Text = "DlgSpelResultaten";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMijnSpellen)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
