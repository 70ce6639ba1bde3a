/*
 * Rectangle size presets numbered 0 to 11 in declaration order; the PIP entries take 0 to 5, then
 * PIG, POP, default, custom and the two PC sizes follow.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ERectSize
    {
        RECT_SIZE_PIP_SMALL,        // 0
        RECT_SIZE_PIP_MEDIUM,       // 1
        RECT_SIZE_PIP_LARGE,        // 2
        RECT_SIZE_PIP_DOUBLE_SMALL, // 3
        RECT_SIZE_PIP_DOUBLE_SMALL2,// 4
        RECT_SIZE_PIP_DOUBLE_LARGE, // 5
        RECT_SIZE_PIG,              // 6
        RECT_SIZE_PIP_POP,          // 7
        RECT_SIZE_DEFALUT,          // 8
        RECT_SIZE_CUSTOM,           // 9
        RECT_SIZE_WIDEPC,           // 10
        RECT_SIZE_PC_4_3,           // 11
    };
}
