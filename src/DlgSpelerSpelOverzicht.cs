using System;
using System.Windows.Forms;

namespace Garlenor
{
    // Overzicht in modus 0 (via de server): spel verzoeken, mijn lopende spellen en de spelers.
    // Een spel openen: Algemeen.mSpelId zetten en sluiten; het hoofdscherm leest en opent het.
    public partial class DlgSpelerSpelOverzicht : Form
    {
        public DlgSpelerSpelOverzicht()
        {
            InitializeComponent();
        }

        private void DlgSpelerSpelOverzicht_Load(object sender, EventArgs e)
        {
            VulOverzichten();

            toolTip1.SetToolTip(buttonNieuwSpelVerzoek, "Plaats een nieuw spel verzoek waar een andere speler op kan ingaan");
            toolTip1.SetToolTip(buttonNieuwSpelTegenServer, "Begin een nieuw spel tegen de server");
        }

        private void VulOverzichten()
        {
            // Kolommen: 0 Spelnummer, 1 Speler1, 2 Speler1Akkoord, 3 Speler2, 4 WieAanZet, 5 KleurSpeler1, 6 Speler1Id
            dataGridViewSpelVerzoeken.DataSource = new DbaseVulDataTable().GetZoekendeSpelers();
            dataGridViewSpelVerzoeken.Columns["Speler1Id"].Visible = false;

            // Kolommen: 0 Spelnummer, 1 Speler1, 2 Speler2, 3 WieAanZet, 4 KleurSpeler1
            dataGridViewMijnSpellen.DataSource = new DbaseVulDataTable().GetMijnSpellen(Algemeen.mLoginId);

            // Kolommen: 0 Speler, 1 SpelerId
            DbaseVulDataTable lSpelers = new DbaseVulDataTable();
            if (ConfiguratieUserSettings.mAlleenOnlineSpelers)
                dataGridViewSpelers.DataSource = lSpelers.GetSpelersOnLine();
            else
                dataGridViewSpelers.DataSource = lSpelers.GetAlleSpelers();
            dataGridViewSpelers.Columns["SpelerId"].Visible = false;
        }

        private void buttonNieuwSpelVerzoek_Click(object sender, EventArgs e)
        {
            Algemeen.mWieAanZetId = 0; // wie aan zet is, wordt nog afgesproken
            new DbaseZonderDataTable().MaakNieuwSpel("Zoekt", Algemeen.mLoginId, 0, 0, ConfiguratieUserSettings.mKlokTijdSeconden);

            VulOverzichten();
        }

        private void buttonNieuwSpelTegenServer_Click(object sender, EventArgs e)
        {
            Algemeen.mWieAanZetId = Algemeen.mLoginId; // ik begin
            Algemeen.mAlternatiefBord = false; // kan nog aan staan van een lokaal spel
            Spel.ZetNieuwSpelInDatabase(Algemeen.mLoginId, Algemeen.mServerId, ConfiguratieUserSettings.mKlokTijdSeconden);

            Close();
        }

        private void dataGridViewSpelVerzoeken_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            int lSpelId = int.Parse(dataGridViewSpelVerzoeken[0, e.RowIndex].Value.ToString());

            Algemeen.mSpelId = lSpelId;
            DlgSpelVerzoekMuteren lDlg = new DlgSpelVerzoekMuteren();
            lDlg.ShowDialog(this);

            if (lDlg.mDialogResult == "NieuwSpel")
            {
                Algemeen.mSpelId = lSpelId; // het verzoek is nu het spel
                Close();
                return;
            }
            Algemeen.mSpelId = 0;
            BeginInvoke(new Action(VulOverzichten)); // after the click: Mono's grid still reads the clicked row
        }

        private void dataGridViewMijnSpellen_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            Algemeen.mSpelId = int.Parse(dataGridViewMijnSpellen[0, e.RowIndex].Value.ToString());
            Close();
        }

        private void dataGridViewSpelers_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            int lSpelerId = int.Parse(dataGridViewSpelers[1, e.RowIndex].Value.ToString());
            string lSpelerNaam = dataGridViewSpelers[0, e.RowIndex].Value.ToString();

            new DlgStuurBericht(lSpelerId, lSpelerNaam).ShowDialog(this);
        }
    }
}
