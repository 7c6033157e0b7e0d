/*
 * Mouse states: starting a new action, or dragging something across.
 */
namespace Garlenor
{
    public enum MuisStatus
    {
        NieuwProces,
        Slepen
    }
}
