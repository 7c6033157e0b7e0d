/*
 * Applies a move the player has chosen to the game board, with one class per action type. Each
 * class reads the chosen action from mModus.mArrayActies[0], whose element list holds the pieces
 * or columns involved in a fixed order per type. It changes mBord, appends each involved object's
 * text to mBord.mActieString, and sets the static HoofdModus mode where the next input phase
 * differs. All classes except the capture class finish with the base DoeActie, which stamps the
 * action type and appends the board to the game through Spel.AddBordToSpel; the capture class does
 * this itself, once per capture series. AniMax and PrimActie support the animations with shared
 * step divisors and a base animation step tied to one board object.
 */
using System;
using System.Collections;

namespace Garlenor
{
    public class ActieBal
    {
        public Bord mBord;
        public Modus mModus;
        public int  mActieStukId;
        /// <summary>
        /// Square and stand of the target the player picked; here only the capture class reads
        /// them, to filter the candidate captures.
        /// </summary>
        public int mXactieBal;
        public int mYactieBal;
        public int mStandActieBal;
        public ActieType mActieType;

        public ActieBal(Bord pBord, Modus pModus)
        {
            mBord = pBord;
            mModus = pModus;
        }

        /// <summary>
        /// Empty by default; the capture class overrides it to strip the finished step from each
        /// remaining candidate.
        /// </summary>
        public virtual void OpschonenModusActie()
        {
        }
        /// <summary>
        /// Runs last in each override that calls it, so the board appended to the game already
        /// carries the changes and the text built in mActieString.
        /// </summary>
        public virtual void DoeActie()
        {
            mBord.mActieTypeString = mActieType.ToString();
            Spel.AddBordToSpel(mBord);
        }
    }

    public class ActieBalZuilSlag : ActieBal
    {
        public ActieBalZuilSlag(Bord pBord, Modus pModus) : base(pBord, pModus)
        {
            mActieType = ActieType.ZuilSlag;
        }
        /// <summary>
        /// The column is looked up on the board at mModus.mActieZuil's square, and its first stored
        /// action drives the loop. Element 0 is skipped; each of elements 1 to n-1 raises
        /// mAantalGestapeld by one and is removed from its square, so with n = 4 three pieces go
        /// and the count rises by 3. The column's text is written before and after the loop, so
        /// mActieString shows it both ways.
        /// </summary>
        public override void DoeActie()
        {

            int x = mModus.mActieZuil.mX;
            int y = mModus.mActieZuil.mY;
            Zuil zuil = (Zuil)mBord.mVeld[x, y];

            mBord.mActieString += zuil.BasisToString();
            Actie actie = (Actie)zuil.mArrayActies[0];
            int n = actie.mArrayActies.Count;

            for (int i = 1; i <= n - 1; i++)
            {
                zuil.mAantalGestapeld++;

                Stuk stuk = (Stuk)actie.mArrayActies[i];
                mBord.Verwijder(stuk.mX, stuk.mY);
                mBord.mActieString += stuk.BasisToString();
            }
            mBord.mActieString += zuil.BasisToString();

            // After the stacking, input returns to the normal move, capture and block phase.
            HoofdModus.mModusType = ModusType.ZetSlagBlok;

            base.DoeActie();

        }
    }

    public class ActieBalZet : ActieBal
    {
        public ActieBalZet(Bord pBord, Modus pModus) : base(pBord, pModus)
        {
            mActieType = ActieType.Zet;
        }
        /// <summary>
        /// Element 0 is the piece's starting state and element 1 its target. The board moves
        /// whatever stands at mModus.mActieBasis, not at element 0's square, to element 1's square
        /// and stand.
        /// </summary>
        public override void DoeActie()
        {
            Actie zetActie = (Actie)mModus.mArrayActies[0];   // is altijd (0)
            Stuk vanStuk = (Stuk)zetActie.mArrayActies[0];
            mBord.mActieString += vanStuk.BasisToString();
            Stuk naarStuk = (Stuk)zetActie.mArrayActies[1];
            mBord.mActieString += naarStuk.BasisToString();
            mBord.VerplaatsStuk(mModus.mActieBasis.mX, mModus.mActieBasis.mY, naarStuk.mX, naarStuk.mY, naarStuk.mStand);
            // With the candidate list set to null, anything that reads mModus.mArrayActies next
            // must expect null.
            mModus.mArrayActies = null;   // effe leegmaken van de ActieBal
            base.DoeActie();
        }
    }

    public class ActieBalPromotieZet : ActieBal
    {
        public ActieBalPromotieZet(Bord pBord, Modus pModus) : base(pBord, pModus)
        {
            mActieType = ActieType.PromotieZet;
        }
        /// <summary>
        /// Element 1 is the new column placed on the board; element 0 is the piece it replaces,
        /// removed from its own square. The candidate list is left in place here.
        /// </summary>
        public override void DoeActie()
        {
            Actie zetActie = (Actie)mModus.mArrayActies[0];   // is altijd (0)
            Zuil nieuweZuil = (Zuil)zetActie.mArrayActies[1];
            mBord.ZetNeer(nieuweZuil);
            Stuk oudStuk = (Stuk)zetActie.mArrayActies[0];
            mBord.Verwijder(oudStuk.mX, oudStuk.mY);
            mBord.mActieString += oudStuk.BasisToString();
            mBord.mActieString += nieuweZuil.BasisToString();

            // The next phase depends on whether any zerk is on the board after the promotion, so
            // this check must follow ZetNeer and Verwijder.
            if (mBord.IsErEenZerk())
            {
                HoofdModus.mModusType = ModusType.PromotieMetZerkSlag;
            }
            else
            {
                HoofdModus.mModusType = ModusType.PromotieZonderZerkSlag;
            }

            base.DoeActie();

        }
    }

    public class ActieBalZuilVerhoging : ActieBal
    {
        public ActieBalZuilVerhoging(Bord pBord, Modus pModus) : base(pBord, pModus)
        {
            mActieType = ActieType.ZuilVerhoging;
        }
        /// <summary>
        /// Element 1's coordinates only locate the column; the count is raised on the column object
        /// now on the board, so the change lands in the board state rather than in the stored
        /// action's copy. Element 0 is the piece taken off the board into the column.
        /// </summary>
        public override void DoeActie()
        {
            Actie zetActie = (Actie)mModus.mArrayActies[0];   // is altijd (0)
            Zuil zOud = (Zuil)zetActie.mArrayActies[1];
            Zuil zNieuw = (Zuil)mBord.mVeld[zOud.mX, zOud.mY];
            zNieuw.mAantalGestapeld++;
            Stuk stuk = (Stuk)zetActie.mArrayActies[0];
            mBord.Verwijder(stuk.mX, stuk.mY);
            mBord.mActieString += stuk.BasisToString();
            mBord.mActieString += zNieuw.BasisToString();
            HoofdModus.mModusType = ModusType.ZetSlagBlok;
            mModus.mArrayActies = null;   // effe leegmaken van de ActieBal
            base.DoeActie();
        }
    }

    public class ActieBalBlok : ActieBal
    {
        public ActieBalBlok(Bord pBord, Modus pModus) : base(pBord, pModus)
        {
            mActieType = ActieType.Blok;
        }
        /// <summary>
        /// Only element 1 is placed; element 0's square is not cleared, so the board gains a piece
        /// rather than moving one.
        /// </summary>
        public override void DoeActie()
        {
            Actie zetActie = (Actie)mModus.mArrayActies[0];   // is altijd (0)
            Stuk vanStuk = (Stuk)zetActie.mArrayActies[0];
            mBord.mActieString += vanStuk.BasisToString();
            Stuk naarStuk = (Stuk)zetActie.mArrayActies[1];
            mBord.mActieString += naarStuk.BasisToString();
            mBord.ZetNeer(naarStuk);
            mModus.mArrayActies = null;   // effe leegmaken van de ActieBal
            base.DoeActie();
        }
    }

    public class ActieBalPromotieBlok : ActieBal
    {
        public ActieBalPromotieBlok(Bord pBord, Modus pModus) : base(pBord, pModus)
        {
            mActieType = ActieType.PromotieBlok;
        }
        public override void DoeActie()
        {
            // Element 1 is a column placed with ZetNeer; element 0 is only written to the text and
            // stays on the board.
            Actie zetActie = (Actie)mModus.mArrayActies[0];   // is altijd (0)
            Zuil zuil = (Zuil)zetActie.mArrayActies[1];
            mBord.ZetNeer(zuil);

            Stuk vanStuk = (Stuk)zetActie.mArrayActies[0];
            mBord.mActieString += vanStuk.BasisToString();
            mBord.mActieString += zuil.BasisToString();
            if (mBord.IsErEenZerk())
            {
                HoofdModus.mModusType = ModusType.PromotieMetZerkSlag;
            }
            else
            {
                HoofdModus.mModusType = ModusType.PromotieZonderZerkSlag;
            }

            base.DoeActie();

        }
    }

    public class ActieBalSlag : ActieBal
    {
        public ActieBalSlag(Bord pBord, Modus pModus) : base(pBord, pModus)
        {
            mActieType = ActieType.Slag;
        }
        /// <summary>
        /// Each capture candidate starts with three entries for the step just made: capturing
        /// piece, zerk, and captured piece or column. Dropping them leaves the later steps of
        /// longer capture series, so a 6-entry action keeps 3 and a 3-entry action becomes empty
        /// and is dropped. RemoveRange throws if an action holds fewer than three entries, and an
        /// empty result is stored as null.
        /// </summary>
        public override void OpschonenModusActie()
        {
            ArrayList arrayGekieclijnActieBal = new ArrayList();

            foreach (Actie actie in mModus.mArrayActies)
            {
                actie.mArrayActies.RemoveRange(0, 3);
                if (actie.mArrayActies.Count > 0)
                {
                    arrayGekieclijnActieBal.Add(actie);
                }
            }
            mModus.mArrayActies = new ArrayList();
            foreach (Actie actie in arrayGekieclijnActieBal)
            {
                mModus.mArrayActies.Add(actie);
            }
            if (mModus.mArrayActies.Count == 0)
            {
                mModus.mArrayActies = null;
            }

        }
        /// <summary>
        /// The first loop marks every candidate: false keeps it when its entry 2 sits on the chosen
        /// square (for a piece, also in the chosen stand), and true removes it.
        /// </summary>
        public override void DoeActie()
        {
            ArrayList deleteActie = new ArrayList(mModus.mArrayActies.Count);

            foreach (Actie actie in mModus.mArrayActies)    // alle mArrayActies met zelfde StukZuil krijgen false
            {
                StukZuil stukZuil = (StukZuil)actie.mArrayActies[2];
                if (stukZuil is Stuk)                     // Het slagstuk moet hier wel als Stuk object in mArrayActies zitten
                {
                    Stuk stuk = (Stuk)stukZuil;
                    if ((stuk.mX == mXactieBal) && (stuk.mY == mYactieBal) && (stuk.mStand == mStandActieBal))
                    {
                        deleteActie.Add(false);
                    }
                    else
                    {
                        deleteActie.Add(true);
                    }
                }
                else
                {
                    // het slagstuk moet hier wel als Zuil object in mArrayActies zitten
                    Zuil zuil = (Zuil)stukZuil;
                    if ((zuil.mX == mXactieBal) && (zuil.mY == mYactieBal))
                    {
                        deleteActie.Add(false);
                    }
                    else
                    {
                        deleteActie.Add(true);
                    }
                }
            }

            // i advances only past kept items because RemoveAt shifts the rest down: flags true,
            // false, true remove index 0, keep the new index 0, then remove index 1, leaving one
            // action. If nothing matched, the list ends empty and reading element 0 below throws;
            // if several matched, the first one is used.
            int i = 0;
            foreach (bool b in deleteActie)
            {
                if (b == true)                             // mArrayActies verwijderen als true
                {
                    mModus.mArrayActies.RemoveAt(i);
                }
                else
                {
                    i += 1;
                }
            }

            Actie slagActie = (Actie)mModus.mArrayActies[0];  // mArrayActies[0] is altijd (0) bevat alleen nog de juiste slagactie

            Stuk vanStuk = (Stuk)slagActie.mArrayActies[0];
            mBord.mActieString += vanStuk.BasisToString();
            Zerk zerk = (Zerk)slagActie.mArrayActies[1];
            // The zerk is created at its stored square before the captured target is handled.
            mBord.MaakZerk(zerk.mX, zerk.mY);
            mBord.mActieString += zerk.BasisToString();

            StukZuil slagStukOfZuil = (StukZuil)slagActie.mArrayActies[2];
            if (slagStukOfZuil is Stuk)
            {
                // hier moet slagStukOrZuil in deze if gecast worden naar stuk. Vanwege vroegtijdge controle in Bord.SlagActieKlaarGecheckt()
                // wordt er alleen op afhankelijkheid" in mArrayActies gekeken en niet op de typecast in mArrayActies. Daardoor gaat dat geruk.

                Stuk slagStuk = (Stuk)slagStukOfZuil;
                // A captured piece: the capturing piece moves onto its square and stand, and that
                // square's id is kept in mStukMeerslagId as the start of a possible further
                // capture.
                mBord.VerplaatsStuk(mModus.mActieBasis.mX, mModus.mActieBasis.mY, slagStuk.mX, slagStuk.mY, slagStuk.mStand);
                mModus.mStukMeerslagId = Algemeen.GetStukId(slagStuk.mX, slagStuk.mY);
                mBord.mActieString += slagStuk.BasisToString();
                mBord.mActieTypeString = ActieType.Slag.ToString();
            }
            else
            {
                // hier moet stukOrZuil in deze else gecast worden naar zuil. Vanwege vroegtijdge controle in Bord.SlagActieKlaarGecheckt()
                // wordt er alleen op afhankelijkheid in mArrayActies gekeken en niet op de typecast in mArrayActies. Daardoor gaat dat geruk.

                Zuil zuil = (Zuil)slagStukOfZuil;

                zuil = (Zuil)slagStukOfZuil;

                // A captured column: it is placed on the board, the capturing piece at element 0
                // is removed, and the mode moves to promotion with zerk.
                mBord.mActieString += zuil.BasisToString();
                mBord.mActieTypeString = ActieType.PromotieSlag.ToString();
                mBord.ZetNeer(zuil);
                Stuk stuk = (Stuk)slagActie.mArrayActies[0];
                mBord.Verwijder(stuk.mX, stuk.mY);
                HoofdModus.mModusType = ModusType.PromotieMetZerkSlag;
            }

            // base.DoeActie is not called, so the type string is set in each branch above. The
            // board is appended only on the first capture of a series; while the flag stays true,
            // later captures add no further entry.
            if (mModus.mMeerslagReeksBegin == false)
            {
                Spel.AddBordToSpel(mBord);
                mModus.mMeerslagReeksBegin = true;
            }

        }
    }

    /// <summary>
    /// Divisors shared by the animations; a larger value splits a motion into more and smaller
    /// parts.
    /// </summary>
    public class AniMax
    {
        public static int DeelStap = 5;  // 5 => 1/5 van volledige animatie
        public static int DeelDraai = 5;  // 5 => 1/5 van volledige animatie
        public static int DeelKantel = 8;  // 8 => 1/8 van volledige animatie
        public static int DeelZerk = 8;  // 8 => 1/8 van volledige animatie
        public static int DeelZuil = 8;  // 8 => 1/8 van volledige animatie
    }
    /// <summary>
    /// Base animation step bound to one board object; mNr records the step number passed in at
    /// construction.
    /// </summary>
    public class PrimActie
    {
        public int mNr;
        public BordOgl mBordOGL;

        protected Basis mOwner;
        protected int mAniStep;

        public PrimActie()
        {
        }
        public PrimActie(ref int pNr, Basis pBasis, BordOgl pBordOgl)
        {
            mNr = pNr;
            mOwner = pBasis;
            mBordOGL = pBordOgl;
        }
        /// <summary>
        /// The default only fills xx and yy from the owner's board square through BordOgl.GetXy and
        /// leaves the height and angles untouched; it returns false.
        /// </summary>
        public virtual bool GetXy(ref double xx, ref double yy, ref double zz, 
            ref double alfa, ref double beta, ref double gamma)
        {
            mBordOGL.GetXy(mOwner.mX, mOwner.mY, ref xx, ref yy);
            return false;
        }


    }
}
