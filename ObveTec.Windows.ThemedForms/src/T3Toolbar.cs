using System.Windows.Forms;

namespace ObveTec.Windows.ThemedForms
{
    /// <summary>
    /// A themed bar of icon buttons docked to its left or right side.
    /// </summary>
    public class T3Toolbar : T3UserControl
    {
        public enum HorizontalAlign
        {
            Left,
            Right
        }

        /// <summary>
        /// Adds an icon button on the given side whose left click opens menu.
        /// </summary>
        public void AddContextMenu(HorizontalAlign align, string toolTipText, string icon, ToolTip toolTip, ContextMenuStrip menu)
        {
            var button = new T4IconBox
            {
                Icon = icon,
                Dock = align == HorizontalAlign.Left ? DockStyle.Left : DockStyle.Right,
                Width = Height,
                ContextMenuStrip = menu,
                EnableMenuOnClick = true,
                TabStop = false
            };
            toolTip.SetToolTip(button, toolTipText);
            Controls.Add(button);
        }
    }
}
