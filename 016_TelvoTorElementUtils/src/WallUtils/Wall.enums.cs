/*
 * Marks which point along a wall is meant.
 */
namespace TelvoTor.ElementUtils.WallUtils;

public enum WallEndType {
    /// <summary>
    /// Invalid is -1 so that the default zero value is Start, not Invalid.
    /// </summary>
    Invalid = -1,
    Start = 0,
    End = 1,
    Midlle = 2
}
