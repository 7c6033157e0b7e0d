/*
 * Stages of a move in progress: new, piece selected, multi-capture ongoing.
 */
namespace Garlenor
{
    public enum ModusStatus
    {
        NieuwProces,
        ErIsEenStukGeSelecteerd,
        DeMeerSlagOfPromotieIsBezig
    }
}
