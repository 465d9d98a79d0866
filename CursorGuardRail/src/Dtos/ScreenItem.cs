/*
 * Holds one monitor's scaled rectangle and its primary and selected flags for drawing.
 */
using System.Drawing.Drawing2D;

namespace CursorGuardRail.Dtos;

public class ScreenItem
{
    public RectangleF Bound { get; set; }
    public bool IsPrimary { get; set; }
    public bool IsSelected { get; set; }
}
