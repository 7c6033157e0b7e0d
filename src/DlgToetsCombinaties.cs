/*
 * Shows the key combinations help. On load it reads ToetsCombinaties.txt into the rich text box
 * and makes it read-only. If the file is missing, a message is shown and the box stays empty and
 * editable.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Garlenor
{
    public partial class DlgToetsCombinaties : Form
    {
        public DlgToetsCombinaties()
        {
           InitializeComponent();
          
        }

        private void FormLoad(object sender, EventArgs e)
        {
            // Plain concatenation, so mParameterDir must already end with a path separator.
            string fileNaam = Configuratie.mParameterDir + "ToetsCombinaties.txt";
            if (!System.IO.File.Exists(fileNaam))
            {
                MessageBox.Show(this, "Bestand ToetsCombinaties ontbreekt");
                return;
            }

            StreamReader sr = new StreamReader(fileNaam);
            
            textboxHelp.Text = sr.ReadToEnd();
            sr.Close();
            textboxHelp.ReadOnly = true;
            return;
        }
    
    }
}
