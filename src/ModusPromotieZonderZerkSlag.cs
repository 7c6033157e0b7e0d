namespace Garlenor
{
    /// <summary>
    /// After a promotion with no tombstone on the board: nothing is left to choose, so the mouse
    /// does nothing. ModusZetSlagBlok has already handed the move on.
    /// </summary>
    public class ModusPromotieZonderZerkSlag : Modus
    {
        public ModusPromotieZonderZerkSlag(BordOgl pBordOgl) : base(pBordOgl)
        {
            mType = ModusType.PromotieZonderZerkSlag;
        }
    }
}
