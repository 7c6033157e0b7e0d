/*
 * Enum containing only dummy, valued zero; no other members are defined.
 */
namespace Garlenor
{
    public enum Bordconstr_BordNummer
    { dummy = 0 }

}
