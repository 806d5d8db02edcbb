using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// A label drawn with a one-pixel border.
    /// </summary>
    public class hkLabel : Label
    {
        public Color BorderColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }
    }
}
