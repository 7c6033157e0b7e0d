/*
 * The two player colours, white and black, used for sides.
 */
namespace Garlenor
{
    public enum Kleur
    {
        Wit,
        Zwart
    }
}
