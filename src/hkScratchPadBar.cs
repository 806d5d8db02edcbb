using System.Drawing;
using System.Windows.Forms;

namespace CommonDialogs
{
    /// <summary>
    /// The title bar of an editor panel: its title, and the name of the node being edited.
    /// </summary>
    public class hkScratchPadBar : Control
    {
        private string m_nodeName = "";

        public string TitleString
        {
            get { return Text; }
            set { Text = value; }
        }

        public string NodeName
        {
            get { return m_nodeName; }
            set
            {
                m_nodeName = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                e.Graphics.DrawString(TitleString, bold, Brushes.Black, 4, 4);
            }
            e.Graphics.DrawString(m_nodeName, Font, Brushes.Black, 4, 24);
        }
    }
}
