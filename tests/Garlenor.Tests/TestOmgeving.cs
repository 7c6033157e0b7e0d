using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garlenor;

namespace Garlenor.Tests
{
    /// <summary>
    /// Test helpers: temp databases and settings for one test, the window's private handlers, and
    /// message boxes closed (their texts kept) so that no test waits on one.
    /// </summary>
    public class TestOmgeving : IDisposable
    {
        public readonly string mTempDir = Path.Combine(Path.GetTempPath(), "garlenor-test-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> mMeldingen = new List<string>();
        /// <summary>The button a message box is answered with; a box without it is closed.</summary>
        public DialogResult mAntwoord = DialogResult.None;
        private readonly string mOudeLocalDir = Configuratie.mLocalDatabaseDir;
        private readonly string mOudeParameterDir = Configuratie.mParameterDir;
        private readonly Timer mSluiter = new Timer();

        public TestOmgeving(int pSpelModus)
        {
            Directory.CreateDirectory(mTempDir);
            Configuratie.mLocalDatabaseDir = mTempDir + Path.DirectorySeparatorChar;
            Configuratie.mParameterDir = Path.Combine(mTempDir, "Parameters") + Path.DirectorySeparatorChar;
            Environment.SetEnvironmentVariable("GARLENOR_SERVER_DB", Path.Combine(mTempDir, "server.db"));
            // The welcome message's 'do not show again' file lies under the application data.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", mTempDir);
            ManierVanSpelenClass.mSpelModus = pSpelModus;
            Algemeen.mSpelId = 0;
            Algemeen.mLoginId = 0;
            Algemeen.mStartupBordFile = null;
            Algemeen.mAniFinished = true;
            typeof(MainformGarlenor).Assembly.GetType("Garlenor.EindeSpel").GetProperty("mEindeSpelGezet").SetValue(null, false);

            // A message box runs its own loop on this thread, in which this timer still ticks.
            mSluiter.Interval = 50;
            mSluiter.Tick += delegate
            {
                foreach (Form lForm in new List<Form>(EnumForms()))
                {
                    if (lForm.GetType().FullName.Contains("MessageBox"))
                    {
                        // Mono's message box draws its text itself: it is kept in a string field.
                        foreach (FieldInfo lVeld in lForm.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                        {
                            if (lVeld.FieldType == typeof(string)) mMeldingen.Add((string)lVeld.GetValue(lForm));
                        }
                        Control lKnop = lForm.Controls.Cast<Control>().FirstOrDefault(k => k is Button && k.Text == mAntwoord.ToString());
                        if (lKnop == null) lForm.Close(); else ((Button)lKnop).PerformClick();
                    }
                }
            };
            mSluiter.Start();
        }

        private static IEnumerable<Form> EnumForms()
        {
            foreach (Form lForm in Application.OpenForms) yield return lForm;
        }

        public static void Roep(object pObject, string pMethode, params object[] pArgumenten)
        {
            pObject.GetType().GetMethod(pMethode, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(pObject, pArgumenten);
        }

        public static T Veld<T>(object pObject, string pVeld)
        {
            return (T)pObject.GetType().GetField(pVeld, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(pObject);
        }

        /// <summary>The main window as the program starts it.</summary>
        public static MainformGarlenor StartVenster()
        {
            MainformGarlenor lForm = new MainformGarlenor();
            lForm.Show();
            Wacht(300);
            return lForm;
        }

        /// <summary>A mouse click on a grid cell, through the grid's own mouse handling.</summary>
        public static void KlikOpCel(DataGridView pGrid, int pKolom, int pRij)
        {
            Rectangle lCel = pGrid.GetCellDisplayRectangle(pKolom, pRij, false);
            MouseEventArgs lArgs = new MouseEventArgs(MouseButtons.Left, 1, lCel.X + lCel.Width / 2, lCel.Y + lCel.Height / 2, 0);
            foreach (string lMethode in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                typeof(DataGridView).GetMethod(lMethode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pGrid, new object[] { lArgs });
            }
        }

        /// <summary>Runs pActie on the form pNaam once it is open, e.g. inside its ShowDialog.</summary>
        public static Timer ZodraOpen(string pNaam, Action<Form> pActie)
        {
            Timer lTimer = new Timer { Interval = 50 };
            lTimer.Tick += delegate
            {
                Form lForm = Application.OpenForms[pNaam];
                if (lForm == null || !lForm.Visible) return;
                lTimer.Stop();
                pActie(lForm);
            };
            lTimer.Start();
            return lTimer;
        }

        public static void WachtOpAnimatie()
        {
            for (int i = 0; i < 200 && !Algemeen.mAniFinished; i++) Wacht(20);
            Wacht(150);
        }

        /// <summary>Lets the forms and timers run for pMilliseconden.</summary>
        public static void Wacht(int pMilliseconden)
        {
            DateTime lEinde = DateTime.Now.AddMilliseconds(pMilliseconden);
            while (DateTime.Now < lEinde)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            // A form that asks a question on closing is answered too.
            foreach (Form lForm in new List<Form>(EnumForms())) lForm.Close();
            mSluiter.Stop();
            Configuratie.mLocalDatabaseDir = mOudeLocalDir;
            Configuratie.mParameterDir = mOudeParameterDir;
            Environment.SetEnvironmentVariable("GARLENOR_SERVER_DB", null);
            try { Directory.Delete(mTempDir, true); } catch (IOException) { }
        }
    }
}
