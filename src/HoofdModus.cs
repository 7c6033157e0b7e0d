/*
 * Turns mouse events on the OpenGL board into actions, with one HoofdModus subclass per
 * interaction mode. The base constructor links itself into BordOgl and starts with a
 * ModusZetSlagBlok; the base mouse handlers do nothing. HoofdModusActieBallen passes events to a
 * Modus object that it swaps to match the static mModusType, and HoofdModusBordBewegen tilts the
 * board while the button is held. HoofdModusVrijZetten handles hovering, picking and dragging of
 * pieces or their tips, using selection ids below 100 for fields, 100 to 998 for pieces and 1000
 * to 9998 for tips. Its drag state feeds DraggingStukOfTip and DraggingZuil, which set BordOgl's
 * drawing position or stand.
 */
using OpenTK;

namespace Garlenor
{
    public class HoofdModus
    {
        /// <summary>
        /// Shared by all instances. HoofdModusActieBallen.MouseMove reads it and may change it.
        /// </summary>
        public static ModusType mModusType;
        public BordOgl mBordOgl;
        public HoofdModusType mHoofdModusType;
        public Modus mModus;
        /// <summary>
        /// Hover results from VrijZetten.MouseMove; -1 means nothing of that kind is under the
        /// cursor.
        /// </summary>
        public int mSelectedId;
        public int mSelectedStukId;
        public int mSelectedVeldId;
        public int mSelectedTipId;
        /// <summary>
        /// Last cursor position, used as the base for each move's delta when tilting the board.
        /// </summary>
        protected System.Drawing.Point mOldMousePos;
        public MuisStatus mMuisStatus;
        /// <summary>
        /// True only while VrijZetten.MouseMove is calling SelectAt.
        /// </summary>
        public bool mTekenInSelectieModus;

        /// <summary>
        /// Board piece picked up on MouseDown in VrijZetten; its mX and mY give the source square
        /// on MouseUp.
        /// </summary>
        public Basis mDragStuk;
        /// <summary>
        /// Stand computed from the cursor while a tip is dragged.
        /// </summary>
        public int mDragStand;
        /// <summary>
        /// Cursor position in board space minus the grab offset, recomputed on each drag move.
        /// </summary>
        public Vector3 mDragVector;

        public static MainformGarlenor mMainForm;

        /// <summary>
        /// For a piece drag, the distance from the square's position to the grab point, so the
        /// piece keeps its place under the cursor; for a tip drag, the square's own position.
        /// </summary>
        public double offsX;
        public double offsY;

        public HoofdModus(BordOgl pBordOgl)
        {
            mBordOgl = pBordOgl;
            mTekenInSelectieModus = false;
            mDragStuk = null;
            // Makes BordOgl point back to this mode object.
            mBordOgl.mHoofdModus = this;
            mModus = new ModusZetSlagBlok(mBordOgl);
        }

        public virtual void MouseMove(System.Drawing.Point pMouseLoc)
        {
        }

        public virtual void MouseDown(System.Drawing.Point pMouseLoc)
        {
        }

        public virtual void MouseUp(System.Drawing.Point pMouseLoc)
        {
        }

        public virtual void DraggingStukOfTip(int pStukId)
        {
        }

        public virtual void DraggingZuil(int pZuilId)
        {
        }

        public virtual bool ModusArrayActiesGevuld()
        {
            return false;
        }
    }

    public class HoofdModusActieBallen : HoofdModus
    {
        public HoofdModusActieBallen(BordOgl pBordOgl)
            : base(pBordOgl)
        {
            this.mHoofdModusType = HoofdModusType.ActieBallen;
        }

        /// <summary>
        /// Passes on the current Modus's answer.
        /// </summary>
        public override bool ModusArrayActiesGevuld()
        {
            if (mModus.ArrayActiesGevuld())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override void MouseMove(System.Drawing.Point pMouseLoc)
        {
            // A new Modus is created only when the current one is of another type, so a Modus
            // keeps its state across moves. In ZetSlagBlok, if a column of the colour to move can
            // capture, only mModusType becomes ZuilSlag. This move still goes to the old Modus,
            // and the next move creates the ModusZuilSlag.
            switch (HoofdModus.mModusType)
            {
                case ModusType.PromotieZonderZerkSlag:
                    if (mModus.mType != ModusType.PromotieZonderZerkSlag)
                    {
                        mModus = new ModusPromotieZonderZerkSlag(mBordOgl);
                    }
                    break;
                case ModusType.ZetSlagBlok:
                    if (mBordOgl.mBord.ErIsEenZuilDieKanSlaan(mBordOgl.mBord.mKleurAanZet))
                    {
                        HoofdModus.mModusType = ModusType.ZuilSlag;
                    }
                    else
                    {
                        if (mModus.mType != ModusType.ZetSlagBlok)
                        {
                            mModus = new ModusZetSlagBlok(mBordOgl);
                        }
                    }
                    break;
                case ModusType.PromotieMetZerkSlag:
                    if (mModus.mType != ModusType.PromotieMetZerkSlag)
                    {
                        mModus = new ModusPromotieMetZerkSlag(mBordOgl);
                    }
                    break;
                case ModusType.ZuilSlag:
                    if (mModus.mType != ModusType.ZuilSlag)
                    {
                        mModus = new ModusZuilSlag(mBordOgl);
                    }
                    break;
            }
            mModus.MouseMove(pMouseLoc);
            // PromotieZonderZerkSlag lasts for one move; afterwards the mode returns to
            // ZetSlagBlok unless it is set again.
            if (HoofdModus.mModusType == ModusType.PromotieZonderZerkSlag)
            {
                HoofdModus.mModusType = ModusType.ZetSlagBlok;
            }
        }

        public override void MouseDown(System.Drawing.Point pMouseLoc)
        {
            mModus.MouseDown(pMouseLoc);
        }
    }

    public class HoofdModusBordNietActief : HoofdModus
    {
        public HoofdModusBordNietActief(BordOgl pBordOgl)
            : base(pBordOgl)
        {
            this.mHoofdModusType = HoofdModusType.BordNietActief;
        }

        public override void MouseDown(System.Drawing.Point pMouseLoc)
        {
            // Pressing enters the drag state and stores the start point; releasing sets
            // NieuwProces again.
            mMuisStatus = MuisStatus.Slepen;
            mOldMousePos = pMouseLoc;
        }

        public override void MouseUp(System.Drawing.Point pMouseLoc)
        {
            mMuisStatus = MuisStatus.NieuwProces;
        }

        public override void MouseMove(System.Drawing.Point pMouseLoc)
        {
            if (mMuisStatus == MuisStatus.NieuwProces)
            {
            }
        }
    }

    public class HoofdModusBordBewegen : HoofdModusBordNietActief
    {
        public HoofdModusBordBewegen(BordOgl pBordOgl)
            : base(pBordOgl)
        {
            this.mHoofdModusType = HoofdModusType.BordBewegen;
        }

        public override void MouseMove(System.Drawing.Point pMouseLoc)
        {
            if (mMuisStatus == MuisStatus.NieuwProces)
            {
            }
            else if (mMuisStatus == MuisStatus.Slepen)
            {
                // Each delta is divided by 10, so moving 25 pixels right and 10 down tilts by 2.5
                // horizontally and 1 vertically. The vertical amount is passed first.
                float lGevoeligheidMetWielklikjes = 10;
                float xverschil = pMouseLoc.X - mOldMousePos.X;
                float horgedraaiingaslekantelen = xverschil / lGevoeligheidMetWielklikjes;
                float yverschil = pMouseLoc.Y - mOldMousePos.Y;
                float verticaledraaiingaslekantelen = yverschil / lGevoeligheidMetWielklikjes;
                mOldMousePos = pMouseLoc;
                mMainForm.KantelBord(verticaledraaiingaslekantelen, horgedraaiingaslekantelen);
                mOldMousePos = pMouseLoc;
            }
        }
    }

    public class HoofdModusVrijZetten : HoofdModus
    {
        public HoofdModusVrijZetten(BordOgl pBordOgl)
            : base(pBordOgl)
        {
            this.mHoofdModusType = HoofdModusType.VrijZetten;
        }

        /// <summary>
        /// Tip ids are the piece id plus 1000, so piece 150 has tip 1150. While the piece itself is
        /// dragged and no tip is selected, BordOgl draws it at the drag vector. While its tip is
        /// dragged, the piece is drawn with the dragged stand.
        /// </summary>
        public override void DraggingStukOfTip(int pStukId)
        {
            if (pStukId == mSelectedId && mMuisStatus == MuisStatus.Slepen)
            {
                if (mSelectedTipId < 0)
                {
                    mBordOgl.mTeTekenenXx = mDragVector.X;
                    mBordOgl.mTeTekenenYy = mDragVector.Y;
                }
            }
            if (pStukId + 1000 == mSelectedTipId && mMuisStatus == MuisStatus.Slepen)
            {
                mBordOgl.mTeTekenenStuk.mStand = mDragStand;
            }
        }

        public override void DraggingZuil(int pZuilId)
        {
            // Like a piece drag: the selected column being dragged is drawn at the drag vector.
            if (pZuilId == mSelectedId && mMuisStatus == MuisStatus.Slepen)
            {
                mBordOgl.mTeTekenenXx = mDragVector.X;
                mBordOgl.mTeTekenenYy = mDragVector.Y;
            }
        }

        public override void MouseDown(System.Drawing.Point pMouseLoc)
        {
            // A drag starts only from the idle state, and only if a piece or tip is under the
            // cursor and its board square holds a piece. A negative coordinate aborts.
            if (mMuisStatus == MuisStatus.NieuwProces)
            {
                if (mSelectedId > 99)
                {
                    Vector3 lV3 = mMainForm.get2Dto3D(pMouseLoc.X, pMouseLoc.Y);
                    int lX;
                    int lY;
                    mBordOgl.GetXyFromId(mSelectedId, out lX, out lY);
                    if (lX < 0 || lY < 0) return;
                    mDragStuk = mBordOgl.mBord.Get(lX, lY);
                    if (mDragStuk != null)
                    {
                        // Stores the square's position, then turns it into the offset from the
                        // square to the grab point.
                        mBordOgl.GetXy(lX, lY, ref offsX, ref offsY);
                        offsX = lV3.X - offsX;
                        offsY = lV3.Y - offsY;
                        mMuisStatus = MuisStatus.Slepen;
                    }
                }

                if (mSelectedTipId > 0)
                {
                    int lX;
                    int lY;
                    mBordOgl.NameTipIdToCoordinaat(mSelectedTipId, out lX, out lY);
                    if (lX < 0 || lY < 0) return;
                    mDragStuk = mBordOgl.mBord.Get(lX, lY);
                    if (mDragStuk != null)
                    {
                        // Here offsX and offsY keep the square's position, so the later drag
                        // vector is the cursor relative to the square, which VectorToStand turns
                        // into a stand.
                        mBordOgl.GetXy(lX, lY, ref offsX, ref offsY);
                        mMuisStatus = MuisStatus.Slepen;
                    }
                }
            }
        }

        public override void MouseUp(System.Drawing.Point pMouseLoc)
        {
            if (mMuisStatus == MuisStatus.Slepen)
            {
                int lX;
                int lY;
                mBordOgl.GetXyFromId(mSelectedId, out lX, out lY);
                mSelectedId = 0;
                // The drop square comes from SelectAt at the release point. If it maps outside the
                // board, the drag is only cancelled; mSelectedId is cleared in both cases.
                int lSelectId = mMainForm.SelectAt(pMouseLoc.X, pMouseLoc.Y);
                mBordOgl.VeldIdToXy(lSelectId, out lX, out lY);

                if (lX < 0 || lY < 0) 
                {
                    mMuisStatus = MuisStatus.NieuwProces; 
                } 
                else
                {
                    int lStukOudX = mDragStuk.mX;
                    int lStukOudY = mDragStuk.mY;

                    // Only a piece drag moves anything, from the picked piece's old square to the
                    // drop square; a tip drag just ends.
                    if (mSelectedTipId < 0) mBordOgl.mBord.Verplaats(lStukOudX, lStukOudY, lX, lY);

                    mMuisStatus = MuisStatus.NieuwProces;
                }
            }
        }

        public override void MouseMove(System.Drawing.Point pMouseLoc)
        {
            if (mMuisStatus == MuisStatus.NieuwProces)
            {
                mTekenInSelectieModus = true;

                bool lSomWelVeranderd = false;
                int lOldSelectedId = mSelectedId;
                int lSelectId = mMainForm.SelectAt(pMouseLoc.X, pMouseLoc.Y);
                // Sorts the id under the cursor into ranges: below 100 is a field, 100 to 998 a
                // piece (the field is then cleared), 1000 to 9998 a tip. A kind with no match is
                // set to -1. Example: id 1150 gives piece -1 and tip 1150.
                if (lSelectId < 100)
                {
                    mSelectedVeldId = lSelectId;
                }
                if (lSelectId > 99 && lSelectId < 999)
                {
                    mSelectedId = lSelectId;
                    mSelectedStukId = lSelectId;
                    mSelectedVeldId = -1;
                }
                else
                {
                    mSelectedId = -1;
                    mSelectedStukId = -1;
                }
                if (mSelectedId != lOldSelectedId) lSomWelVeranderd = true;

                lOldSelectedId = mSelectedTipId;
                if (lSelectId > 999 && lSelectId < 9999)
                {
                    mSelectedTipId = lSelectId;
                }
                else mSelectedTipId = -1;
                if (mSelectedTipId != lOldSelectedId) lSomWelVeranderd = true;

                mTekenInSelectieModus = false;
                // Redraws only when the hovered piece or tip has changed, not on every move.
                if (lSomWelVeranderd) mMainForm.Redraw();
            }
            else if (mMuisStatus == MuisStatus.Slepen)
            {
                // While dragging, each move recomputes the drag vector and redraws; for a tip, the
                // stand is also recalculated from that vector.
                Vector3 lV3 = mMainForm.get2Dto3D(pMouseLoc.X, pMouseLoc.Y);
                mDragVector = new Vector3(lV3);
                mDragVector.X = mDragVector.X - (float)offsX;
                mDragVector.Y = mDragVector.Y - (float)offsY;
                if (mSelectedTipId > 0)
                {
                    mDragStand = Algemeen.VectorToStand(mDragVector.X, mDragVector.Y);
                }
                mMainForm.Redraw();
            }
        }
    }
}
