namespace Garlenor
{
    /// <summary>
    /// After a promotion with tombstones on the board: the tombstones are drawn green and a click
    /// on one removes it, which completes the move.
    /// </summary>
    public class ModusPromotieMetZerkSlag : Modus
    {
        public ModusPromotieMetZerkSlag(BordOgl pBordOgl) : base(pBordOgl)
        {
            mType = ModusType.PromotieMetZerkSlag;
        }

        public override void MouseMove(System.Drawing.Point pMouseLoc)
        {
            if (!mBordOgl.mGroeneZerkOmkleuren)
            {
                mBordOgl.mGroeneZerkOmkleuren = true;
                HoofdModus.mMainForm.Redraw();
            }
        }

        public override void MouseDown(System.Drawing.Point pMouseLoc)
        {
            int lSelectId = HoofdModus.mMainForm.SelectAt(pMouseLoc.X, pMouseLoc.Y);
            if (ZerkVerwijderen(lSelectId))
            {
                HoofdModus.mMainForm.ActieAfgerond();
            }
            HoofdModus.mMainForm.Redraw();
        }

        /// <summary>
        /// pStukId is the id a tombstone is drawn with (Algemeen.GetStukId). Returns true when a
        /// tombstone stood there and has been removed.
        /// </summary>
        public bool ZerkVerwijderen(int pStukId)
        {
            int lX;
            int lY;
            Bord lBord = mBordOgl.mBord;
            if (!StukIdNaarXy(pStukId, out lX, out lY) || !lBord.ZerkHier(lX, lY))
            {
                return false;
            }
            mActieTeVerwijderenZerk = (Zerk)lBord.mVeld[lX, lY];
            ActieBalZerkSlag lActieBal = new ActieBalZerkSlag(lBord, this);
            lActieBal.DoeActie();
            lBord.InitGeenActie(mBordOgl);
            mBordOgl.mGroeneZerkOmkleuren = false;
            return true;
        }
    }
}
