using System;
using System.Windows.Forms;
using OpenTK;

namespace Garlenor
{
    // SKELETON - being written (issue 4)
    public partial class MainformGarlenor : Form
    {
        public BordOgl mBordOgl;

        public MainformGarlenor()
        {
        }

        public int SelectAt(int x, int y) { return 0; }
        public Vector3 get2Dto3D(int x, int y) { return new Vector3(); }
        public void Redraw() { }
        public void KantelBord(float pVerticaal, float pHorizontaal) { }
        public void SetSpelModusInComboBoxSpelModus(int pSpelModus) { }
        public void OpslaanUserConfigLocalSettings() { }
        /// <summary>Called by a Modus when a move is complete: store it and pass the turn.</summary>
        public void ActieAfgerond() { }
    }
}
