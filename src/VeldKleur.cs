/*
 * Square colours, light and dark, plus Geen for no colour at all.
 */
using Tools.OGL;

namespace Garlenor
{
    public enum VeldKleur

    {
        Licht,
        Donker,
        Geen
    }

}
