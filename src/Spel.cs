using System;
using System.Linq;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace Garlenor
{
    //3.8 begin - start Spel begin
    public class Spel
    {
        #region attributen
        /// <summary>
        /// mHuidigBord and mArrayListBord are static, so constructing any Spel resets the board
        /// history seen by all code.
        /// </summary>
        private static int _mHuidigBordNummer;
        public static int mHuidigBordNummer
        {
            get { return _mHuidigBordNummer; }
            set { _mHuidigBordNummer = value; }
        }
        private static int mHuidigBord;
        public bool mLaatsteNext;
        /// <summary>
        /// ReadBordStringFromFile accepts a file only when its first line equals this text exactly.
        /// </summary>
        public static string mHeaderGarlenorStellingFile = "GarlenorStelling versie 2.4";
        private static string mHeaderGarlenorSpelFile = "GarlenorSpel versie 2.4";
        private static ArrayList _mArrayListBord;
        public static ArrayList mArrayListBord
        {
            get { return _mArrayListBord; }
            set { _mArrayListBord = value; }
        }
        #endregion //attributen


        public Spel()
        {
            mHuidigBord = 0;
            mLaatsteNext = true;
            mArrayListBord = new ArrayList();
            mHuidigBordNummer = -1;
        }

        /*
        Deze methode wordt gebruikt om van het ene spel het bord weg te schrijven in een bestand.
        */
        public static Boolean WriteBordToFile(Bord pBord, string pFullPathFileName)
        {
            Boolean blnResult = true;
            StreamWriter w = new StreamWriter(pFullPathFileName);
            w.WriteLine(mHeaderGarlenorStellingFile);
            w.WriteLine(BordNaarStringConversie(pBord));
            w.Close();
            return blnResult;
        }

        /*
        Deze methode wordt gebruikt om een heel Garlenor-spel weg te schrijven
        */
        public void WriteSpelToFile(Bord pHuidigBord, string pFilenameFullPath)
        {
            StreamWriter w = new StreamWriter(pFilenameFullPath);
            w.WriteLine(mHeaderGarlenorSpelFile);
            foreach (Bord b in mArrayListBord)
            {
                w.WriteLine(BordNaarStringConversie(b));
            }
            w.Close();
        }
        /*
        Deze methode zet het board om naar een string.
        Te gebruiken bij het wegschrijven naar een bestand.
        */
        public static string BordNaarStringConversie(Bord pBord)
        {
            String s;
            // The format is the first letter of the side to move, then one chunk per occupied cell
            // in X-major order, then '<'. ReadBordUitString reads 6-character chunks, so
            // BasisToString must return exactly 6. Example: two pieces give 1 + 12 + 1 = 14
            // characters.
            s = pBord.mKleurAanZet.ToString().Substring(0, 1);
            for (int iX = 0; iX < Bord.mXMax; iX++)
            {
                for (int iY = 0; iY < Bord.mYMax; iY++)
                {
                    //3.8 2010-03-28
                    if (pBord.mVeld[iX, iY] != null)
                    {
                        s += pBord.mVeld[iX, iY].BasisToString();
                    }
                }

            }
            s += "<"; // teken dat aangeeft dat het laatste bord is weggeschreven.
            return s;
        }

        /*
        Deze methode haalt het bord uit een string, nadat het uit een bestand is gelezen.
        */
        public static void ReadBordUitString(Bord pBord, string pBordString)
        {
            Basis pBasis = null;
            // Only cells named in the string are set; the others keep what pBord already held.
            // Each chunk carries its own coordinates. A string without '<' ends in
            // ArgumentOutOfRangeException.
            pBord.mKleurAanZet = KleurSpelerWieAanZet.KleurLetterNaarType(pBordString.Substring(0, 1));
            int iTeller = 1;
            while (pBordString.Substring(iTeller, 1) != "<")
            {
                String tempSub = pBordString.Substring(iTeller, 6);
                pBasis = Basis.StringToBasis(tempSub);
                pBord.mVeld[pBasis.mX, pBasis.mY] = pBasis;
                iTeller += 6;
            }
        }

        /*
        Deze methode haalt de acties uit een string, nadat het uit een bestand is gelezen.
        */
        public static void ReadActieArrayUitActieString(Bord pBord, string pActieType, string pActieString)
        {
            pBord.mBesteActie = new Actie();
            // The match ignores case; an unknown name throws ArgumentException.
            pBord.mBesteActie.mActieType = (ActieType)Enum.Parse(typeof(ActieType), pActieType, true);
            pBord.mBesteActie.mArrayActies = new ArrayList();
            Basis pActieBasis = null;
            int iTeller = 0;
            // Length / 6 truncates: 14 characters give two entries, and the last 2 characters are
            // ignored.
            for (int t = 0; t < pActieString.Length / 6; t++)
            {
                pActieBasis = Basis.StringToBasis(pActieString.Substring(iTeller, 6));
                pBord.mBesteActie.mArrayActies.Add(pActieBasis);
                iTeller += 6;
            }
            pBord.mActie = new Actie();
            // mActie and mBesteActie end up as the same object.
            pBord.mActie = pBord.mBesteActie;
        }
        /*
        Deze methode haalt het bord uit een bestand.
        */
        public static string ReadBordStringFromFile(string pFilenameFullPath)
        {
            if (!File.Exists(pFilenameFullPath))
            {
                MessageBox.Show("Bestand niet gevonden: " + pFilenameFullPath);
                return "";
            }
            else
            {
                StreamReader r = File.OpenText(pFilenameFullPath);
                // Both failure paths show a message and return "". A file holding only the header
                // returns null from the second ReadLine.
                string s = r.ReadLine();
                if (s != mHeaderGarlenorStellingFile)
                {
                    r.Close();
                    MessageBox.Show("Dit is geen Garlenor bestand met een bordstelling" + pFilenameFullPath);
                    return "";
                }
                else
                {
                    s = r.ReadLine();
                    r.Close();
                    return s;
                }
            }
        }

        /*
        Deze methode wordt gebruikt om nadat het bord is gelezen, een arraylist met borden te maken:
        Er wordt een *dummy aangemaakt.
        */
        public void InitBordInSpel(Bord pBord)
        {
            // Sets mHuidigBordNummer, not mHuidigBord, which stays where it was.
            Bord b = new Bord(pBord, Bordconstr_AlleenStukken.dummy);
            mArrayListBord.Add(b);

            //3.8 2010-03-28
            mHuidigBordNummer = 0;
        }

        /*
        Deze methode wordt gebruikt om nadat het bord is gelezen, een arraylist met borden te maken:
        Bij elke zet wordt er een bordobject aangemaakt.

        Bij een vorige bewerking (niet vanaf slot) heeft de gebruikr een vorig* bord aangemaakt, 
        dit, dit wordt dan benut, met mHuidigBord.

        Om het datamodel verantwoord te houden wordt een nieuw spel gemaakt vanaf mHuidigBord.
        */
        public static void AddBordToSpel(Bord pBord)
        {
            // The test also holds when mHuidigBord is the last index, so on a non-empty list this
            // always runs. It keeps boards 0..mHuidigBord and clears mActie on the board that was
            // last. Example: 5 boards with mHuidigBord 2 keep 3; the add makes 4 and mHuidigBord
            // becomes 3.
            if (mHuidigBord < mArrayListBord.Count)
            {
                ArrayList arraylisttemp;
                arraylisttemp = new ArrayList();
                Bord bordLaatste;

                for (int iteller = 0; iteller < mHuidigBord + 1; iteller++)
                    arraylisttemp.Add(mArrayListBord[iteller]);
                bordLaatste = (Bord)mArrayListBord[mArrayListBord.Count - 1];
                bordLaatste.mActie = null;
                mArrayListBord = arraylisttemp;
            }

            Bord b = new Bord(pBord, Bordconstr_AlleenStukken.dummy);
            mArrayListBord.Add(b);
            mHuidigBord = mArrayListBord.Count - 1;
        }

        /*
        Previous is een 'vorige' in de tijd.
        */
        public Bord GetPreviousBord(ref Boolean pLaatste)
        {
            // At index 0 the index stays put, and pLaatste true then means no earlier board
            // exists. An empty list throws on the lookup.
            if (mHuidigBord > 0)
            {
                mHuidigBord--;
                mLaatsteNext = false;
                if (mHuidigBord > mArrayListBord.Count - 1)
                {
                    mHuidigBord = mArrayListBord.Count - 1;
                }
            }
            if (mHuidigBord == 0)
            {
                pLaatste = true;
            }
            else
            {
                pLaatste = false;
            }
            Bord pBordPrevious = (Bord)mArrayListBord[mHuidigBord];
            // The caller gets a new Bord, not the stored one.
            Bord pBordNew = new Bord(pBordPrevious, Bordconstr_AlleenStukken.dummy);
            return pBordNew;
        }
        /*
        Next is een 'volgende' in de tijd, maar is een vorige in de lijst.
        */
        public Bord GetNext(ref Boolean pLaatste)
        {
            // pLaatste only becomes true when the step runs past the end. Example: with 3 boards
            // and mHuidigBord 1, the first call moves to 2 with pLaatste false. A second call
            // clamps at 2 and sets it true.
            mHuidigBord++;
            int iNextNext = mHuidigBord;
            pLaatste = false;
            mLaatsteNext = false;
            if (iNextNext > mArrayListBord.Count - 1)
            {
                mHuidigBord = mArrayListBord.Count - 1;
                pLaatste = true;
                mLaatsteNext = true;
            }
            Bord pBordNext = (Bord)mArrayListBord[mHuidigBord];
            Bord pBordNew = new Bord(pBordNext, Bordconstr_AlleenStukken.dummy);
            if (pBordNext.mActie != null)
                pBordNew.mActie = new Actie(pBordNext.mActie, Actieconstr_AlleenActies.dummy);
            return pBordNew;
        }

        public Boolean ActueelIsLaatste()
        {
            // Also true for an empty list, since 0 >= -1.
            return mHuidigBord >= mArrayListBord.Count - 1;
        }
        /*
        Bij een nieuw spel moet er meteen een terugzoeksleutel worden meegegeven, omdat dit de enige manier is
        om het nieuwe spelnummer te herkennen.
        */
        public static void ZetNieuwSpelInDatabase(int pSpeler1Id, int pSpeler2Id, int pKlokTijdSeconden)
        {
            Algemeen.mSpeler1Id = pSpeler1Id;
            Algemeen.mSpeler2Id = pSpeler2Id;
            Random rand = new Random();
            // The key is the only way to find the new row. Rows[0] is taken, so a query that
            // matches no row throws, and several matches yield the first row returned.
            int iTerugZoekSleutel = rand.Next(0, 100000);
            DbaseZonderDataTable pDbase = new DbaseZonderDataTable();
            pDbase.MaakNieuwSpel("ErIsNogGeenBord", pSpeler1Id, pSpeler2Id, iTerugZoekSleutel, pKlokTijdSeconden);

            DbaseVulDataTable p_Dbase = new DbaseVulDataTable();
            DataTable dt = p_Dbase.GetDitSpelMetTerugZoekSleutel(iTerugZoekSleutel);
            Algemeen.mSpelId = int.Parse(dt.Rows[0].ItemArray[0].ToString());
            DbaseZonderDataTable pUitnodiging = new DbaseZonderDataTable();
            pUitnodiging.UitnodigingTegenSpelerNieuwBord();
        }
    }
}
