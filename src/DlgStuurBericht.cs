/*
 * Sends a chat message. The constructor keeps the chat id and adds the recipient's name to the
 * button text. A non-empty text is stored twice, once for mChatId and once for the sender's own
 * login id; the dialog then closes.
 */
using System;
using System.Windows.Forms;

namespace Garlenor
{
    public partial class DlgStuurBericht : Form
    {
        public int mChatId;
        public DlgStuurBericht(int pChatId, string pAanSpeler)
        {
            InitializeComponent();
            mChatId = pChatId;
            buttonStuurBericht.Text = buttonStuurBericht.Text + " " + pAanSpeler;
        }

        private void buttonStuurBericht_Click(object sender, EventArgs e)
        {
            // An empty text closes the dialog without sending anything.
            if (textBoxBericht.Text.Length > 0)
            {
                Algemeen.StuurMessage(mChatId, Algemeen.mLoginId, mChatId, textBoxBericht.Text);
                Algemeen.StuurMessage(mChatId, Algemeen.mLoginId, Algemeen.mLoginId, textBoxBericht.Text);
            }
            Close();
        }
    }
}
