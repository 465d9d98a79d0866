/*
 * Draws a scaled-down map of all monitors inside the control's padded area and lets the user
 * toggle a monitor by left-clicking it. InvalidateScreens reads Screen.AllScreens, shifts their
 * bounds when the virtual screen starts at a negative X, shrinks them by ScaleRatio and centres
 * the group, storing the results in Screens. OnPaint draws each item numbered from one in list
 * order, bolding the primary, and with ShowArea set outlines the union of selected items. Each
 * resize rebuilds the list, which clears every selection.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using CursorGuardRail.Dtos;
using ObveTec.Drawing;
using ObveTec.Windows.ThemedForms;

namespace CursorGuardRail.Windows.Forms;

public class ScreensLayout : T3UserControl
{
    public ScreensLayout()
    {
        Font = new(Font.FontFamily, 20, FontStyle.Regular);
    }
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Graphics graphics = e.Graphics;
        for (int i = 0; i < Screens.Count; i++)
        {
            var screen = Screens[i];
            var backColour = screen.IsSelected ? selectedScreenBackColour : screenBackColour;
            var foreColour = screen.IsSelected ? Color.White : ForeColor;
            // A bold copy is made only for the primary screen and is disposed after its text is
            // drawn, so the shared Font is left alone.
            var screenFont = screen.IsPrimary ? new(Font, FontStyle.Bold) : Font;
            string displayText = (i + 1).ToString();
            var bound = screen.Bound.ToRectangle();
            // The text box is 5 pixels shorter than the screen rectangle, so the centred number
            // sits slightly above the middle of the drawn screen.
            bound = new Rectangle(bound.X, bound.Y, bound.Width, bound.Height - 5);

            graphics.FillRectangle(backColour, screen.Bound);
            graphics.DrawRectangle(screenBorderColour, screen.Bound);
            TextRenderer.DrawText(graphics, displayText, screenFont, bound, foreColour, TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (screen.IsPrimary) screenFont.Dispose();

        }
        if (ShowArea)
        {
            if (Screens.Any(x => x.IsSelected == true) == true)
            {
                // The outline is the smallest rectangle covering every selected screen, so it can
                // take in gaps between screens that do not touch.
                var rect = CalcMaxBound(Screens.Where(x => x.IsSelected == true).Select(x => x.Bound).ToList());
                graphics.DrawRectangle(selectedAreaBorderColour, rect);
            }
        }
        graphics.Flush();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        if (e.Button == MouseButtons.Left)
        {
            for (int i = 0; i < Screens.Count; i++)
            {
                // Only the first hit is toggled, and repainted at once.
                if (Screens[i].Bound.Contains(e.Location))
                {
                    Screens[i].IsSelected = !Screens[i].IsSelected;
                    Invalidate();
                    break;
                }
            }
        }
    }
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        InvalidateScreens();
    }
    protected override void UpdateBackground()
    {
        if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0) return;
        var styleBackColour = Color.FromArgb(242, 242, 242);
        using var borderBrush = new SolidBrush(CurrentStyle.Border.Colour);
        using var border = new Pen(borderBrush, CurrentStyle.Border.Width);
        using var fill = new SolidBrush(styleBackColour);
        var bitmap = new Rectangoid(ClientRectangle, CurrentStyle.Border.Radius, CurrentStyle.Border.Width).ToBitmap(border, fill);
        // The bitmap it replaces was made here too, so it is released.
        var oldBitmap = BackgroundImage;
        BackgroundImage = bitmap;
        oldBitmap?.Dispose();
    }
    public void InvalidateScreens()
    {
        // With no room inside the padding there is nothing to scale to; the next resize rebuilds.
        if (ActualWidth <= 0 || ActualHeight <= 0) return;
        var bounds = SystemInformation.VirtualScreen;
        // Only X is shifted: a monitor left of the primary at X -1920 gives a shift of 1920, so it
        // starts at 0. Centring below moves the whole group afterwards anyway.
        var deltaAxisX = bounds.X <= 0 ? -bounds.X : 0;

        // The list is rebuilt from scratch with IsSelected false, so earlier selections are lost
        // each time this runs, including on every resize.
        Screens.Clear();
        foreach (var screen in Screen.AllScreens)
        {
            var screenBounds = screen.Bounds;
            screenBounds.Offset(deltaAxisX, 0);
            var b = new RectangleF(screenBounds.X, screenBounds.Y, screenBounds.Width, screenBounds.Height);
            // One ratio, taken from the whole virtual screen, is passed for both axes so the group
            // fits the padded area.
            b = b.ScaleDown(ScaleRatio);
            Screens.Add(new()
            {
                Bound = b,
                IsPrimary = screen.Primary,
                IsSelected = false
            });
        }                
        CenterRectangles(Screens);
        Invalidate();
    }
    /// <summary>
    /// Drawing area inside the padding; it is zero or negative when the padding fills the client
    /// size, which InvalidateScreens checks before ScaleRatio divides by it.
    /// </summary>
    int ActualWidth => ClientSize.Width - Padding.Horizontal;
    int ActualHeight => ClientSize.Height - Padding.Vertical;

    readonly Pen screenBorderColour = new(Color.Black, 2f);
    readonly Brush screenBackColour = new SolidBrush(Color.FromArgb(218, 218, 218));

    readonly Brush selectedScreenBackColour = new SolidBrush(Color.FromArgb(0, 120, 215));
    readonly Pen selectedAreaBorderColour = new(Color.FromArgb(254, 135, 0), 2) { DashStyle = DashStyle.Dash };

    List<ScreenItem>? screens;
    public List<ScreenItem> Screens
    {
        // Created on first read, so callers never see null.
        get => screens ?? (screens = new());
        private set => screens = value;
    }

    bool showArea;
    /// <summary>
    /// Hidden from the property grid and not serialized by the designer; setting it repaints so the
    /// selected-area outline appears or vanishes at once.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowArea
    {
        get => showArea;
        set
        {
            showArea = value;
            Invalidate();
        }
    }
    
    /// <summary>
    /// The larger of the two ratios makes the whole virtual screen fit both dimensions. Example: a
    /// 3840x1080 desktop in a 960x540 area gives max(4, 2) = 4. The padded area must not be empty,
    /// or the divide throws.
    /// </summary>
    private decimal ScaleRatio
    {
        get
        {
            var bounds = SystemInformation.VirtualScreen;
            var xScale = decimal.Divide(bounds.Width, ActualWidth);
            var yScale = decimal.Divide(bounds.Height, ActualHeight);
            return Math.Max(xScale, yScale);
        }
    }
    /// <summary>
    /// Returns the shift that centres the bounding box of all rectangles in the padded area.
    /// Example: box left 0, width 400, ActualWidth 960, Padding.Left 10 gives deltaX = 10 + (960 -
    /// 400) / 2 - 0 = 290. An empty list gives no shift.
    /// </summary>
    PointF CalcCentreOffset(List<RectangleF> rectangles)
    {
        if (rectangles.Count <= 0) return PointF.Empty;
        var minX = rectangles.Min(r => r.Left);
        var minY = rectangles.Min(r => r.Top);
        var maxX = rectangles.Max(r => r.Right);
        var maxY = rectangles.Max(r => r.Bottom);
        var bounds = RectangleF.FromLTRB(minX, minY, maxX, maxY);
        var deltaX = Padding.Left + (ActualWidth - bounds.Width) / 2 - bounds.Left;
        var deltaY = Padding.Top + (ActualHeight - bounds.Height) / 2 - bounds.Top;
        return new(deltaX, deltaY);        
    }
    /// <summary>
    /// Every item is moved in place by the same offset, so the screens keep their positions
    /// relative to each other.
    /// </summary>
    void CenterRectangles(List<ScreenItem> screen)
    {
        var deltaOffset = CalcCentreOffset(screen.Select(x => x.Bound).ToList());
        for (int i = 0; i < screen.Count; i++)
        {
            screen[i].Bound = new(screen[i].Bound.X + deltaOffset.X, screen[i].Bound.Y + deltaOffset.Y, screen[i].Bound.Width, screen[i].Bound.Height);
        }
    }
    /// <summary>
    /// Unions all rectangles into one; an empty list gives an empty rectangle, though OnPaint only
    /// calls this when at least one screen is selected.
    /// </summary>
    RectangleF CalcMaxBound(List<RectangleF> bounds)
    {
        RectangleF? result = null;
        for (int i = 0; i < bounds.Count; i++)
        {
            if (result.HasValue == false){
                result = bounds[i];
            }
            else
            {
                result = RectangleF.Union(bounds[i], result.Value);
            }
        }
        return result ?? Rectangle.Empty;
    }
}
