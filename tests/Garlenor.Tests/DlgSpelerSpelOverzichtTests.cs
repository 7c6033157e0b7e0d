using System;
using System.Data;
using System.Windows.Forms;
using Garlenor;
using Xunit;

namespace Garlenor.Tests
{
    // J7: a new game request made with the overview's own button lands in the open requests of
    // the server (the stand-in on a temp GARLENOR_SERVER_DB), and is deleted again from its row.
    public class DlgSpelerSpelOverzichtTests
    {
        [Fact]
        public void NieuwSpelVerzoek_StaatBijZoekendeSpelers_EnWordtVanZijnRijVerwijderd()
        {
            using (new TestOmgeving(0))
            {
                Algemeen.mLoginId = 46;
                Assert.Equal(0, new DbaseVulDataTable().GetZoekendeSpelers().Rows.Count);

                DlgSpelerSpelOverzicht lDlg = new DlgSpelerSpelOverzicht();
                lDlg.Show();
                TestOmgeving.Roep(lDlg, "buttonNieuwSpelVerzoek_Click", null, EventArgs.Empty);

                DataTable lVerzoeken = new DbaseVulDataTable().GetZoekendeSpelers();
                DataGridView lGrid = TestOmgeving.Veld<DataGridView>(lDlg, "dataGridViewSpelVerzoeken");
                Assert.Equal(1, lVerzoeken.Rows.Count);
                Assert.Equal("46", lVerzoeken.Rows[0]["Speler1Id"].ToString());
                Assert.Equal("", lVerzoeken.Rows[0]["Speler2"].ToString());
                Assert.Equal("", lVerzoeken.Rows[0]["WieAanZet"].ToString());
                Assert.Equal(1, lGrid.Rows.Count);

                // Deleting the only request by clicking its row: the program goes on, the list empties.
                TestOmgeving.ZodraOpen("DlgSpelVerzoekMuteren", lMuteren => TestOmgeving.Roep(lMuteren, "buttonDeleteThisRecord_Click", null, EventArgs.Empty));
                TestOmgeving.KlikOpCel(lGrid, 0, 0);
                TestOmgeving.Wacht(100);
                Assert.Equal(0, lGrid.Rows.Count);
                Assert.Equal(0, new DbaseVulDataTable().GetZoekendeSpelers().Rows.Count);
            }
        }
    }
}
