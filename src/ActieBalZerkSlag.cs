/*
 * Removes the piece held in mActieTeVerwijderenZerk from the board, adds its text to the board's
 * action string, then hands the board to Spel.
 */
namespace Garlenor
{
    public class ActieBalZerkSlag : ActieBal
    {
		public ActieBalZerkSlag(Bord pBord , Modus pModus ) :base(pBord , pModus)
		{
			
		}

		public override void DoeActie()
		{
			mBord.Verwijder( mModus.mActieTeVerwijderenZerk.mX , mModus.mActieTeVerwijderenZerk.mY );
			mBord.mActieString += mModus.mActieTeVerwijderenZerk.BasisToString();
			// The mode type is changed before the board goes to Spel.
			HoofdModus.mModusType = ModusType.ZetSlagBlok;
			Spel.AddBordToSpel( mBord );
		}
    }
}
