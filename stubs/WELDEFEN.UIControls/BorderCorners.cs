// Stand-in for WELDEFEN.UIControls.BorderCorners (outside control library, see README): the corners a control rounds.
using System;

namespace WELDEFEN.UIControls
{
    /// <summary>Which corners get the BorderRadius rounding; values are OR-ed.</summary>
    [Flags]
    public enum BorderCorners
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        All = TopLeft | TopRight | BottomLeft | BottomRight,
        LeftBottom = BottomLeft
    }
}
