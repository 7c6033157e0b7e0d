/*
 * Lists the local games for the fixed player id 46, either running (Load) or ended
 * (buttonToonEindeSpellen). Both add a "Verwijder dit spel" column, sort by Spelnummer in
 * descending order and bind the result to the grid. A click on a row puts column 0 into
 * Algemeen.mSpelId. A click in column 5 deletes that game and reloads the same list, chosen by
 * mTypeOverzicht. A click in any other column loads the game and closes. The new-game button
 * stores a game between ids 46 and 47 and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Garlenor
{
    public partial class DlgSpellenLokaal : Form
    {
        private DataTable mDataTable;
        /// <summary>
        /// Null until a button sets it; any value other than "einde spellen" makes a delete reload
        /// the running list.
        /// </summary>
        private string mTypeOverzicht;

        public DlgSpellenLokaal()
        {
            InitializeComponent();
        }

        private void DlgSpellenLokaal_Load(object sender, EventArgs e)
        {
            DbaseVulDataTable tabel = new DbaseVulDataTable();
            mDataTable = tabel.GetMijnSpellen(46);

            mDataTable.Columns.Add(new DataColumn("Verwijder dit spel", typeof(string)));   // Kolom 5

            // The sort returns a table that replaces mDataTable, so the grid binds to the sorted
            // one.
            mDataTable = DataTableBewerkingen.SorteerDataTableNumeriek(mDataTable, "Spelnummer", "DESC");

            dataGridViewMijnSpellen.Show();

            dataGridViewMijnSpellen.DataSource = mDataTable;


            // Columns are set by index, so these lines depend on the column order the query and
            // sort produce; an index past the last column throws.
            dataGridViewMijnSpellen.Columns[0].Width = 70; // spelnr
            dataGridViewMijnSpellen.Columns[5].Width = 60;
            dataGridViewMijnSpellen.Columns[6].Visible = false;
            dataGridViewMijnSpellen.Dock = DockStyle.Fill;

            textBoxHeaderDataGridView.Text = "Overzicht van mijn lopende spellen tegen mezelf. Ga naar het speelbord door op een regel te klikken";
            toolTip1.SetToolTip(buttonNieuwSpel, "Begin een nieuw spel tegen jezelf");
            toolTip1.SetToolTip(buttonToonEindeSpellen, "Toon alle  bëindigde spellen");
            toolTip1.SetToolTip(buttonToonLopendeSpellen, "Toon alle spellen waar u nog mee bezig bent");
            toolTip1.SetToolTip(checkBoxAlternatiefBord, "Begin een nieuw spel tegen jezelf, maar kies daarbij een eerder opgeslagen stelling");
        }

        private void dataGridViewMijnSpellen_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on a column header have RowIndex -1 and are ignored.
            if (e.RowIndex< 0)
            {
                return;
            }
            int rijNr;
            // Row and column come from CurrentCell rather than from e.
            rijNr = dataGridViewMijnSpellen.CurrentCell.RowIndex;

            // Column 0 holds the game number; int.Parse throws if it is empty or not an integer.
            Algemeen.mSpelId = int.Parse(dataGridViewMijnSpellen[0, rijNr].Value.ToString());


            if (dataGridViewMijnSpellen.CurrentCell.ColumnIndex == 5) // Verwijdering
            {
                VerwijderDitSpel();

                // After the click: Mono's grid still reads the clicked row
                if (mTypeOverzicht == "einde spellen")
                {
                    // BeginInvoke delays the rebinding until this click handler has returned.
                    BeginInvoke(new Action(() => buttonToonEindeSpellen_Click(null, null)));
                }
                else
                {
                    BeginInvoke(new Action(() => DlgSpellenLokaal_Load(null, null)));
                }
                return;
            }

            Algemeen.LeesDitSpel(); // ditspel lezen en gelijk div variabelen vullen uit ditSpel
            Close();
        }

        /// <summary>
        /// Reads the game while mSpelId still holds its number and fills the global game variables.
        /// It then keeps the number, resets mSpelId to 0 and deletes the board before the game
        /// record.
        /// </summary>
        private void VerwijderDitSpel()
        {
            DbaseVulDataTable dit=new DbaseVulDataTable();
             Algemeen.mDataTableDitSpel = dit.GetDitSpel();

                 Algemeen.VulGlobalSpelVariabelen();

                int spelNr = Algemeen.mSpelId;

                Algemeen.mSpelId = 0;


            DbaseZonderDataTable delDitSpel = new DbaseZonderDataTable();
            delDitSpel.DeleteBord(spelNr);

            DbaseZonderDataTable delspel = new DbaseZonderDataTable();
            delspel.DeleteSpel(spelNr);
        }

        private void buttonNieuwSpel_Click(object sender, EventArgs e)
        {

            Algemeen.mSpeler1Id = 46;
            Algemeen.mSpeler2Id = 47; // tegen zichzelf
            Algemeen.mWieAanZetId = 46;
            Algemeen.mAlternatiefBord = checkBoxAlternatiefBord.Checked;
            // The three values are passed on unchanged; 46 is also set as the player to move
            // first.
            Spel.ZetNieuwSpelInDatabase(46, 47, 900);

            Close();
        }

        private void buttonToonEindeSpellen_Click(object sender, EventArgs e)
        {
            mTypeOverzicht = "einde spellen";
            DbaseVulDataTable tabel = new DbaseVulDataTable();
            mDataTable = tabel.GetEindeSpellen(46);

            mDataTable.Columns.Add(new DataColumn("Verwijder dit spel", typeof(string)));   // Kolom 5

            mDataTable = DataTableBewerkingen.SorteerDataTableNumeriek(mDataTable, "Spelnummer", "DESC");

            dataGridViewMijnSpellen.Show();

            dataGridViewMijnSpellen.DataSource = mDataTable;


            dataGridViewMijnSpellen.Columns[0].Width = 70; // spelnr
            dataGridViewMijnSpellen.Columns[5].Width = 60;
            dataGridViewMijnSpellen.Columns[6].Visible = false;
            dataGridViewMijnSpellen.Dock = DockStyle.Fill;

            textBoxHeaderDataGridView.Text = "Overzicht van be-eindigde spellen";
        }

        private void buttonToonLopendeSpellen_Click(object sender, EventArgs e)
        {
            mTypeOverzicht = "lopende spellen";

            // Sets the list type first, then reuses Load to rebuild the running list.
            DlgSpellenLokaal_Load(null, null);
        }
    }
}
