using System.Drawing;

namespace ObveTec.Drawing
{
    public static class DrawingExtensions
    {
        /// <summary>
        /// Divides position and size by ratio: (100, 50, 1920, 1080) by 4 gives (25, 12.5, 480, 270).
        /// </summary>
        public static RectangleF ScaleDown(this RectangleF rectangle, decimal ratio)
        {
            float r = (float)ratio;
            return new RectangleF(rectangle.X / r, rectangle.Y / r, rectangle.Width / r, rectangle.Height / r);
        }

        public static Rectangle ToRectangle(this RectangleF rectangle)
        {
            return Rectangle.Round(rectangle);
        }

        /// <summary>
        /// The RectangleF overload that .NET Framework's Graphics lacks.
        /// </summary>
        public static void DrawRectangle(this Graphics graphics, Pen pen, RectangleF rectangle)
        {
            graphics.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }
    }
}
