/*
 * Internal numeric grid kinds; ActiveBaseControl's constructor assigns Identifier.
 */
namespace CalvoVo.Controls
{
    internal enum GridType
    {
        Unassigned = 0,
        Identifier = 1,
        Occurrence = 2,
        Exception = 3
    }
}
