/*
 * Four main interaction modes for the board, including an inactive board.
 */
namespace Garlenor
{
    public enum HoofdModusType
    {
        ActieBallen,
        BordNietActief,
        BordBewegen,
        VrijZetten
    }
}
