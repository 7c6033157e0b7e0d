/*
 * Lists the kinds of board action, with Geen meaning no action.
 */
using Tools.OGL;

namespace Garlenor
{
    public enum ActieType
    {
        Zet,
        Blok,
        Slag,
        PromotieZet,
        PromotieBlok,
        PromotieSlag,
        ZuilSlag,
        ZuilVerhoging,
        Geen
    }

}
