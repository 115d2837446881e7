using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SwitchSPST
{
    /// <summary>
    /// A single-pole single-throw switch drawn between two terminals: closed when State is true,
    /// open otherwise. Its Tag holds the 0/1 parameter it shows; the window wires DoubleClick to
    /// clsCommon.switchSPST_DoubleClick and sets State through clsCommon.UpdateSPSTSwitch.
    /// </summary>
    public class SwitchSPST : UserControl
    {
        private bool _State;

        public SwitchSPST()
        {
            DoubleBuffered = true;
            Size = new Size(48, 24);
        }

        public bool State
        {
            get { return _State; }
            set
            {
                if (_State != value)
                {
                    _State = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            const int r = 3;
            int y = Height / 2;
            Point left = new Point(r + 1, y);
            Point right = new Point(Width - r - 2, y);

            using (Pen pen = new Pen(ForeColor, 2))
            {
                e.Graphics.DrawEllipse(pen, left.X - r, left.Y - r, 2 * r, 2 * r);
                e.Graphics.DrawEllipse(pen, right.X - r, right.Y - r, 2 * r, 2 * r);

                // The blade pivots on the left terminal: flat onto the right terminal when
                // closed, raised above it when open.
                Point tip = _State ? new Point(right.X - r, right.Y) : new Point(right.X - r, 2);
                e.Graphics.DrawLine(pen, new Point(left.X + r, left.Y), tip);
            }
        }
    }
}
