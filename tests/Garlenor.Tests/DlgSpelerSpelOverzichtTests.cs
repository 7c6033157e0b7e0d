using System;
using System.Data;
using System.IO;
using System.Reflection;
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
            string lServerDbOud = Environment.GetEnvironmentVariable("GARLENOR_SERVER_DB");
            Environment.SetEnvironmentVariable("GARLENOR_SERVER_DB", Path.Combine(Path.GetTempPath(), "GarlenorTest" + Guid.NewGuid().ToString("N") + ".db"));
            try
            {
                ManierVanSpelenClass.mSpelModus = 0;
                Algemeen.mLoginId = 46;
                Assert.Equal(0, new DbaseVulDataTable().GetZoekendeSpelers().Rows.Count);

                DlgSpelerSpelOverzicht lDlg = new DlgSpelerSpelOverzicht();
                lDlg.Show();
                typeof(DlgSpelerSpelOverzicht).GetMethod("buttonNieuwSpelVerzoek_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(lDlg, new object[] { null, EventArgs.Empty });

                DataTable lVerzoeken = new DbaseVulDataTable().GetZoekendeSpelers();
                Assert.Equal(1, lVerzoeken.Rows.Count);
                Assert.Equal("46", lVerzoeken.Rows[0]["Speler1Id"].ToString());
                Assert.Equal("", lVerzoeken.Rows[0]["Speler2"].ToString());
                Assert.Equal("", lVerzoeken.Rows[0]["WieAanZet"].ToString());
                Assert.Equal(1, ((DataGridView)lDlg.Controls["dataGridViewSpelVerzoeken"]).Rows.Count);

                // Deleting the only request by clicking its row: the program goes on, the list empties.
                TestOmgeving.ZodraOpen("DlgSpelVerzoekMuteren", lMuteren => TestOmgeving.Roep(lMuteren, "buttonDeleteThisRecord_Click", null, EventArgs.Empty));
                TestOmgeving.KlikOpCel((DataGridView)lDlg.Controls["dataGridViewSpelVerzoeken"], 0, 0);
                TestOmgeving.Wacht(100);
                Assert.Equal(0, ((DataGridView)lDlg.Controls["dataGridViewSpelVerzoeken"]).Rows.Count);
                Assert.Equal(0, new DbaseVulDataTable().GetZoekendeSpelers().Rows.Count);
                lDlg.Close();
            }
            finally
            {
                Environment.SetEnvironmentVariable("GARLENOR_SERVER_DB", lServerDbOud);
            }
        }
    }
}
