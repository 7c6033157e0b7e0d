/*
 * Holds the client's game state as static fields, with small helpers around it. LeesDitSpel loads
 * the current game row from the database, and VulGlobalSpelVariabelen copies its columns into the
 * player, turn, status and clock fields. IsErEenActieGedaan reloads the same row to detect that
 * the side to move changed on the server. Clock fields are stored from the logged-in player's
 * viewpoint, so mLoginId must be set before either loader runs. The rest covers arithmetic on six
 * directions, messaging through the database, and scoring constants.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using System.Windows.Forms;
using System.Data;

namespace Garlenor
{
    public class Algemeen
    {

        public static DateTime mStartKlok;  // Voor bepalen doorloop tijd programma deel


        // Alle defaults zijn eigenlijk niet nodig. Ze worden overschreven na het inlezen param file
        public static string mParameterFileName;
        public static bool mAniFinished = false;

        public static bool mKiesRandomParametersBeginSpel;
        public static bool mKiesRandomParametersEindSpel = false;

        public static bool mEersteKeerOpgestart = true;
        public static bool mServerOnline = true;
        public static string mStartupBordFile = null;
        public static bool mTestParametersClient = false;    // Start Parameter Client

        public static bool mShowParameterFile = false;

        public static int mAantalZettenParameterEindSpel = 10;

        public static int mAantalZettenGedaan = 0;

        public static int mVeldWaardeDefault = 4;

        // For debugging with real data
        public static int mServerId = 45;
        public static bool mForceerDatabaseRemote = false;  // VS

        public static string mMapGarlenorLogFile = "GarlenorLogFile";
        public static string mGarlenorMessage = "GarlenorClientMessage";

        public static string mGarlenorVersie = "25";

        public static string mFileExtension = ".txt";

        public static string mFileNameBeginSpel = "FileNameBeginSpel";
        public static string mFileNameEindSpel = "FileNameEindSpel";

        public static string mStrLevelWinstMeting = "e";
        public static double mFactorWinstVerhouding = 1.0;
        public static double mFactorToename = 1.0;
        public static double mFactorAbsoluutAantal = 1.0;

        public static double mKeyPadBesteActie = 0; // Bron voor te plotsen item.

        public static int mNietRandomIndex = 0;

        public static double mBordTellerBesteActie = 0.0;

        // Leg hier de waarden vast die toegekend worden bij lengte van meting en domeinen
        public static double mBordTellerMeerSlag = 0;
        // Huidige Actie zw 100 eerste niveau
        public static double mFactorHuidigeActie = 2.0;
        public static double mFactorVolgendeActie = 1.0;

        // Puntentelling
        public static int mPuntenPerSlag = 10; // Geslagen S R  CT
        public static int mPuntenPerBlok = 20;
        public static int mPuntenPerZuilVerhoging = 30;
        public static int mPuntenPerZuilSlag = 60;
        public static int mPuntenPerPromotie = 40;

        public static int mPuntenZetVooruit = 4;
        public static int mPuntenZetGelijk = 2;
        public static int mPuntenZetAchteruit = 1;
        public static int mPuntenBlokZijde = 7;
        public static int mPuntenPuntZijde = 3;

        public static string mSoortHandeling = "";

        public static string mDataTableName = "DataTableVoorDataGrid";

        public static string mBordStringNieuwBordWitAanZet = "WWSt000ZSt023WSt100ZSt133WSt300ZSt333WSt400ZSt423<";
        public static string mBordStringNieuwBordZwartAanZet = "ZWSt000ZSt023WSt100ZSt133WSt300ZSt333WSt400ZSt423<";

        public static int mHoogsteMessageId = 0; //Als chat window wordt geopend.

        public static int mLoginId;
        public static string mPassword;
        public static string mStatusSpel;

        public static int mSpelId { get; set; }
        public static DataTable mDataTableDitSpel;  // Hoeft niet telkens te query-en na klik
        public static int mSpeler1Id;
        public static int mSpeler2Id;
        public static int mTegenSpelerId;
        public static string mSpeler1Naam;
        public static string mSpeler2Naam;
        public static string mStatusSpeler1;
        public static string mStatusSpeler2;
        public static int mPuntenSpeler1;
        public static int mPuntenSpeler2;
        public static int mijnKlokTijdSeconden;
        /// <summary>
        /// Property over the public field mijnKlokTijdSeconden; both reach the same value.
        /// </summary>
        public static int mMijnKlokTijdSeconden
        {
            get { return mijnKlokTijdSeconden; }
            set { mijnKlokTijdSeconden = value; }
        }
        public static int mKlokTijdTegenSpeler;
        public static int mKlokTijdSecondenSpeler1;
        public static int mKlokTijdSecondenSpeler2;

        public static bool mKlokGebruiken;

        public static bool mAlternatiefBord;

        public static Kleur mKleurAanZet;

        private static int wieAanZetId;

        /// <summary>
        /// Id of the player to move. IsErEenActieGedaan compares the server's value against it.
        /// </summary>
        public static int mWieAanZetId
        {
            get { return wieAanZetId; }
            set { wieAanZetId = value; }
        }
        public static string mLoginNaam { get; set; }
        public static string mEmailAdres;


        public static Kleur mKleurSpeler1;

        /// <summary>
        /// Commas in the text become '~' before storing, and the local date and time in the general
        /// "G" format is appended in brackets.
        /// </summary>
        public static void StuurMessage(int pAanWieId, int pAfzenderId, int pOwnerId, string pMessage)
        {
            DbaseZonderDataTable conn = new DbaseZonderDataTable();

            string tekst = pMessage.Replace(',', '~');

            conn.InsertMessage(pAanWieId, pAfzenderId, pOwnerId, tekst + " [" + DateTime.Now.ToString("G") + "]");
        }

        /// <summary>
        /// Reads the first column of the first row returned for the latest message. An empty value
        /// yields 0.
        /// </summary>
        public static int GetHoogsteMessageId()
        {
            int id = 0;
            DbaseVulDataTable conn = new DbaseVulDataTable();

            DataTable dt = conn.GetLaatsteMessage();

            // String 0 of String.Empty

            string str_tst = dt.Rows[0].ItemArray[0].ToString();
            if (str_tst.Length > 0)
            {
                id = int.Parse(dt.Rows[0].ItemArray[0].ToString());
            }
            return id;
        }

        /// <summary>
        /// "Me": the logged-in player, or in local play (a game against yourself) the side to move.
        /// </summary>
        public static int MijnSpelerId()
        {
            return ManierVanSpelenClass.mSpelModus == 2 ? mWieAanZetId : mLoginId;
        }

        /// <summary>
        /// Returns White only when "me" (MijnSpelerId) plays White; otherwise returns Black.
        /// </summary>
        public static Kleur KleurIkGeefOp()
        {
            Kleur ik_geef_op = Kleur.Zwart;
            if (mSpeler1Id == MijnSpelerId())
            {
                if (mKleurSpeler1 == Kleur.Wit) { ik_geef_op = Kleur.Wit; }
            }
            else
            {
                if (mKleurSpeler1 == Kleur.Zwart) { ik_geef_op = Kleur.Wit; }
            }
            return ik_geef_op;
        }

        public static VeldKleur AndereVeldKleur(VeldKleur pVeldKleur)
        {
            if (pVeldKleur == VeldKleur.Donker) return VeldKleur.Licht; else return VeldKleur.Donker;
        }

        public static bool IsEven(int kk) {
            if (kk % 2 == 0) return true; else return false;
        }


        /// <summary>
        /// BlokStand and PuntStand both return the opposite direction through
        /// TegenovergesteldeStand.
        /// </summary>
        public static int BlokStand(int pStand)
        {
            return TegenovergesteldeStand(pStand);
        }
        public static int PuntStand(int pStand)
        {
            return TegenovergesteldeStand(pStand);
        }
        /// <summary>
        /// Adds half a turn on the six-direction circle. Stand 1 gives 4, and stand 4 gives 7 - 6 =
        /// 1; inputs 0..5 stay within 0..5.
        /// </summary>
        public static int TegenovergesteldeStand(int pStand)
        {
            int ts = pStand + 3;
            if (ts > 5)
            {
                ts = ts - 6;
            }
            return ts;
        }

        /// <summary>
        /// Fills the table and the globals in one call, so anything reading the globals after it
        /// sees the same row.
        /// </summary>
        public static void LeesDitSpel()
        {
            DbaseVulDataTable conn = new DbaseVulDataTable();
            mDataTableDitSpel = conn.GetDitSpel();

            VulGlobalSpelVariabelen();
        }

        public static void VulGlobalSpelVariabelen()
        {
            // Columns are read by position: 0 game id, 1 and 2 player names, 4 player-1 colour, 6
            // and 7 player ids, 8 player to move, 9 and 10 player statuses. Clock and flag columns
            // are read by name.
            mKleurSpeler1 = (Kleur)Enum.Parse(typeof(Kleur), mDataTableDitSpel.Rows[0].ItemArray[4].ToString());
            mSpeler1Id = int.Parse(mDataTableDitSpel.Rows[0].ItemArray[6].ToString());
            mSpeler2Id = int.Parse(mDataTableDitSpel.Rows[0].ItemArray[7].ToString());

            // Spelers
            mSpeler1Naam = mDataTableDitSpel.Rows[0].ItemArray[1].ToString();
            mSpeler2Naam = mDataTableDitSpel.Rows[0].ItemArray[2].ToString();

            mWieAanZetId = int.Parse(mDataTableDitSpel.Rows[0].ItemArray[8].ToString());
            mSpelId = int.Parse(mDataTableDitSpel.Rows[0].ItemArray[0].ToString());

            mStatusSpeler1 = mDataTableDitSpel.Rows[0].ItemArray[9].ToString();
            mStatusSpeler2 = mDataTableDitSpel.Rows[0].ItemArray[10].ToString();

            // The logged-in player's clock goes to mMijnKlokTijdSeconden and the other one to
            // mKlokTijdTegenSpeler, whichever seat the player has.
            if (mLoginId == mSpeler1Id)
            {
                mMijnKlokTijdSeconden = int.Parse(mDataTableDitSpel.Rows[0]["KlokTijdSecondenSpeler1"].ToString());
                mKlokTijdTegenSpeler = int.Parse(mDataTableDitSpel.Rows[0]["KlokTijdSecondenSpeler2"].ToString());
            }
            else
            {
                mMijnKlokTijdSeconden = int.Parse(mDataTableDitSpel.Rows[0]["KlokTijdSecondenSpeler2"].ToString());
                mKlokTijdTegenSpeler = int.Parse(mDataTableDitSpel.Rows[0]["KlokTijdSecondenSpeler1"].ToString());
            }
            mKlokGebruiken = bool.Parse(mDataTableDitSpel.Rows[0]["KlokGebruiken"].ToString());

            // Any login that is not player 1 is treated as player 2.
            if (mSpeler1Id == mLoginId)
            {
                mTegenSpelerId = mSpeler2Id;
            }
            else
            {
                mTegenSpelerId = mSpeler1Id;
            }
        }

        /// <summary>
        /// Refreshes status, points, colour and clocks, then reports whether the server's side to
        /// move differs from mWieAanZetId. It does not update mWieAanZetId itself, so it keeps
        /// returning true until the caller does.
        /// </summary>
        public static bool IsErEenActieGedaan()
        {
            // Haal het spel uit de database 
            bool speler_heeft_gezet = false;
            DbaseVulDataTable conn = new DbaseVulDataTable();
            mDataTableDitSpel = conn.GetDitSpel();

            mStatusSpel = mDataTableDitSpel.Rows[0]["Status"].ToString();
            mStatusSpeler1 = mDataTableDitSpel.Rows[0]["StatusSpeler1"].ToString();
            mStatusSpeler2 = mDataTableDitSpel.Rows[0]["StatusSpeler2"].ToString();

            mPuntenSpeler1 = int.Parse(mDataTableDitSpel.Rows[0]["PuntenSpeler1"].ToString());
            mPuntenSpeler2 = int.Parse(mDataTableDitSpel.Rows[0]["PuntenSpeler2"].ToString());

            mKleurSpeler1 = (Kleur)Enum.Parse(typeof(Kleur), mDataTableDitSpel.Rows[0].ItemArray[4].ToString());

            // Runs only after the points and the player-1 colour above have been refreshed.
            PuntenPerKleurOfSpeler.PuntenVanSpelerIdNaarKleur();

            if (mLoginId == mSpeler1Id)
            {
                mMijnKlokTijdSeconden = int.Parse(mDataTableDitSpel.Rows[0]["KlokTijdSecondenSpeler1"].ToString());
                mKlokTijdTegenSpeler = int.Parse(mDataTableDitSpel.Rows[0]["KlokTijdSecondenSpeler2"].ToString());
            }
            else
            {
                mMijnKlokTijdSeconden = int.Parse(mDataTableDitSpel.Rows[0]["KlokTijdSecondenSpeler2"].ToString());
                mKlokTijdTegenSpeler = int.Parse(mDataTableDitSpel.Rows[0]["KlokTijdSecondenSpeler1"].ToString());
            }
            mKlokGebruiken = bool.Parse(mDataTableDitSpel.Rows[0]["KlokGebruiken"].ToString());

            // Same positional column for the player to move as in VulGlobalSpelVariabelen.
            int server_wie_aan_zet = int.Parse(mDataTableDitSpel.Rows[0].ItemArray[8].ToString());

            if (server_wie_aan_zet != mWieAanZetId)
            {
                speler_heeft_gezet = true;
            }
            return speler_heeft_gezet;
        }


        // 0 = east   1-5 z-wijzer
        public static int VectorToStand(double dx, double dy)
        {
            // Atan2 gives -180..180 degrees, and adding 180 maps that to 0..360.
            double hoek_dou = OpenTK.MathHelper.RadiansToDegrees((float)Math.Atan2(dy, dx));

            double hoek_plus_180 = hoek_dou + 180;
            // The cast applies before the division, so this is integer division into 60-degree
            // sectors 0..6. The value 6 occurs only when the angle comes out at 180 degrees.
            int hoek_int = (int)hoek_plus_180 / 60;
            // 10 - hoek_int is 4..10, so the modulo is never negative. Example: dx 0, dy 1 gives
            // 90, then 270, sector 4, stand (10 - 4) % 6 = 0.
            int stand = (10 - hoek_int) % 6;

            return stand;
        }

        /// <summary>
        /// Example: ix 2, iy 3 gives 100 + 30 + 4 = 134. Distinct squares get distinct ids while iy
        /// stays within 0..8.
        /// </summary>
        public static int GetStukId(int ix, int iy)
        {
            return 100 + (10 * (ix + 1) + iy + 1);
        }
    }
}
