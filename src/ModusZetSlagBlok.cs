using System.Collections;

namespace Garlenor
{
    /// <summary>
    /// The ordinary move: a click on a piece of the side to move shows its action balls, a click
    /// on a ball carries that action out. A capture series goes on from the landing piece until
    /// no step is left.
    /// </summary>
    public class ModusZetSlagBlok : Modus
    {
        public ModusZetSlagBlok(BordOgl pBordOgl) : base(pBordOgl)
        {
            mType = ModusType.ZetSlagBlok;
        }

        /// <summary>
        /// Marks the action ball under the mouse; redraws only when the mark changes.
        /// </summary>
        public override void MouseMove(System.Drawing.Point pMouseLoc)
        {
            int lOudId = mSelectedActieBalId;
            int lSelectId = HoofdModus.mMainForm.SelectAt(pMouseLoc.X, pMouseLoc.Y);
            if (lSelectId >= 10000)
            {
                mSelectedActieBalId = lSelectId;
            }
            else
            {
                mSelectedActieBalId = 0;
            }
            if (mSelectedActieBalId != lOudId)
            {
                HoofdModus.mMainForm.Redraw();
            }
        }

        public override void MouseDown(System.Drawing.Point pMouseLoc)
        {
            int lSelectId = HoofdModus.mMainForm.SelectAt(pMouseLoc.X, pMouseLoc.Y);
            if (lSelectId >= 10000)
            {
                if (ActieBalUitvoeren(lSelectId))
                {
                    HoofdModus.mMainForm.ActieAfgerond();
                }
            }
            else
            {
                StukKiezen(lSelectId);
            }
            HoofdModus.mMainForm.Redraw();
        }

        /// <summary>
        /// Shows the actions of the piece with id pStukId when it is a piece of the side to move
        /// and no capture series is under way.
        /// </summary>
        public void StukKiezen(int pStukId)
        {
            int lX;
            int lY;
            Bord lBord = mBordOgl.mBord;
            if (mMeerslagReeksBegin || !StukIdNaarXy(pStukId, out lX, out lY))
            {
                return;
            }
            if (!lBord.StukHier(lX, lY) || lBord.StukKleurHier(lX, lY) != lBord.mKleurAanZet)
            {
                return;
            }
            // The pieces' lists are emptied first, as ActiesMogelijkOpBord only adds to them.
            lBord.OpschonenActiesWegensZuilSlag(lBord.mKleurAanZet);
            lBord.ActiesMogelijkOpBord(lBord, lBord.mKleurAanZet);
            mActieBasis = (Stuk)lBord.mVeld[lX, lY];
            mArrayActies = mActieBasis.mArrayActies;
            mStukGroenId = pStukId;
            mSelectedActieBalId = 0;
        }

        /// <summary>
        /// Carries out the action whose ball has id pActieBalId. Returns true when the move is
        /// complete: no capture step left and no tombstone to choose.
        /// </summary>
        public bool ActieBalUitvoeren(int pActieBalId)
        {
            if (!ArrayActiesGevuld())
            {
                return false;
            }
            Bord lBord = mBordOgl.mBord;
            int lX;
            int lY;
            int lStand;
            mBordOgl.GetXyFromActieBalId(pActieBalId, out lX, out lY, out lStand);
            Actie lActie = null;
            foreach (Actie lKandidaat in mArrayActies)
            {
                if (IsActieBalHier(lKandidaat, lX, lY, lStand))
                {
                    lActie = lKandidaat;
                    break;
                }
            }
            if (lActie == null)
            {
                return false;
            }

            if (lActie.mActieType == ActieType.Slag || lActie.mActieType == ActieType.PromotieSlag)
            {
                // ActieBalSlag picks the series itself by the landing; it reads entry 2 of every
                // action, so only the captures are handed to it.
                ArrayList lSlagActies = new ArrayList();
                foreach (Actie lKandidaat in mArrayActies)
                {
                    if (lKandidaat.mActieType == ActieType.Slag || lKandidaat.mActieType == ActieType.PromotieSlag)
                    {
                        lSlagActies.Add(lKandidaat);
                    }
                }
                mArrayActies = lSlagActies;
                ActieBalSlag lActieBalSlag = new ActieBalSlag(lBord, this);
                lActieBalSlag.mXactieBal = lX;
                lActieBalSlag.mYactieBal = lY;
                lActieBalSlag.mStandActieBal = lStand;
                lActieBalSlag.DoeActie();
                lBord.InitGeenActie(mBordOgl);
                lActieBalSlag.OpschonenModusActie();
                if (mArrayActies != null)
                {
                    // The series goes on from the landing piece.
                    StukIdNaarXy(mStukMeerslagId, out lX, out lY);
                    mActieBasis = (Stuk)lBord.mVeld[lX, lY];
                    mStukGroenId = mStukMeerslagId;
                    mSelectedActieBalId = 0;
                    return false;
                }
            }
            else
            {
                // The other ActieBal classes read the chosen action at mArrayActies[0].
                mArrayActies = new ArrayList();
                mArrayActies.Add(lActie);
                ActieBal lActieBal = null;
                switch (lActie.mActieType)
                {
                    case ActieType.Zet: lActieBal = new ActieBalZet(lBord, this); break;
                    case ActieType.Blok: lActieBal = new ActieBalBlok(lBord, this); break;
                    case ActieType.PromotieZet: lActieBal = new ActieBalPromotieZet(lBord, this); break;
                    case ActieType.PromotieBlok: lActieBal = new ActieBalPromotieBlok(lBord, this); break;
                    case ActieType.ZuilVerhoging: lActieBal = new ActieBalZuilVerhoging(lBord, this); break;
                }
                lActieBal.DoeActie();
                lBord.InitGeenActie(mBordOgl);
            }

            mArrayActies = null;
            mActieBasis = null;
            mStukGroenId = 0;
            mSelectedActieBalId = 0;
            mMeerslagReeksBegin = false;
            // After a promotion with tombstones on the board one is still to be chosen, in
            // ModusPromotieMetZerkSlag.
            return HoofdModus.mModusType != ModusType.PromotieMetZerkSlag;
        }

        /// <summary>
        /// Whether the action's ball stands on square pX, pY with stand pStand: the entry
        /// BordOgl.MaakActieBal draws it on.
        /// </summary>
        private bool IsActieBalHier(Actie pActie, int pX, int pY, int pStand)
        {
            object lBal;
            if (pActie.mActieType == ActieType.Slag || pActie.mActieType == ActieType.PromotieSlag)
            {
                lBal = pActie.mArrayActies[2];
            }
            else
            {
                lBal = pActie.mArrayActies[1];
            }
            if (lBal is Stuk)
            {
                Stuk lStuk = (Stuk)lBal;
                return lStuk.mX == pX && lStuk.mY == pY && lStuk.mStand == pStand;
            }
            Zuil lZuil = (Zuil)lBal;
            return lZuil.mX == pX && lZuil.mY == pY && lZuil.mStandZuil == pStand;
        }
    }
}
