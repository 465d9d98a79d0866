using System.Drawing;

namespace ObveTec.Resources
{
    /// <summary>
    /// The colours, font style and border of a themed control in one state.
    /// </summary>
    public class T3VisualStyle
    {
        public Color ForeColour { get; set; }
        public FontStyle ForeStyle { get; set; }
        public Color BackColour { get; set; }
        public T3BorderStyle Border { get; set; } = new T3BorderStyle();
    }

    public class T3BorderStyle
    {
        public Color Colour { get; set; }
        public float Width { get; set; } = 1f;
        public int Radius { get; set; } = 4;
    }

    /// <summary>
    /// The default theme: purple on white when idle, a light purple on hover, white on purple
    /// when pressed or checked.
    /// </summary>
    public static class T3DefaultVisualStyle
    {
        static readonly Color Purple = Color.FromArgb(126, 54, 244);

        public static T3VisualStyle Default { get; } = new T3VisualStyle
        {
            ForeColour = Purple,
            ForeStyle = FontStyle.Bold,
            BackColour = Color.White,
            Border = { Colour = Color.FromArgb(204, 204, 204) }
        };

        public static T3VisualStyle Hover { get; } = new T3VisualStyle
        {
            ForeColour = Purple,
            ForeStyle = FontStyle.Bold,
            BackColour = Color.FromArgb(240, 233, 254),
            Border = { Colour = Purple }
        };

        public static T3VisualStyle Active { get; } = new T3VisualStyle
        {
            ForeColour = Color.White,
            ForeStyle = FontStyle.Bold,
            BackColour = Purple,
            Border = { Colour = Purple }
        };
    }
}
