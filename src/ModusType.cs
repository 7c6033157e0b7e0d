/*
 * Kinds of move mode: normal, column capture, and two promotion variants.
 */
namespace Garlenor
{
    public enum ModusType
    {
        ZetSlagBlok,
        ZuilSlag,
        PromotieMetZerkSlag,
        PromotieZonderZerkSlag
    }
}
