using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SwitchSPDT
{
    /// <summary>
    /// A single-pole double-throw (changeover) switch: the common terminal on the left connects to
    /// the lower right terminal when State is true and to the upper one otherwise. Its Tag holds
    /// the 0/1 parameter it shows; the window wires DoubleClick to
    /// clsCommon.switchSPDT_DoubleClick and sets State through clsCommon.UpdateSPDTSwitch.
    /// </summary>
    public class SwitchSPDT : UserControl
    {
        private bool _State;

        public SwitchSPDT()
        {
            DoubleBuffered = true;
            Size = new Size(48, 32);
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
            Point common = new Point(r + 1, Height / 2);
            Point upper = new Point(Width - r - 2, r + 1);
            Point lower = new Point(Width - r - 2, Height - r - 2);

            using (Pen pen = new Pen(ForeColor, 2))
            {
                e.Graphics.DrawEllipse(pen, common.X - r, common.Y - r, 2 * r, 2 * r);
                e.Graphics.DrawEllipse(pen, upper.X - r, upper.Y - r, 2 * r, 2 * r);
                e.Graphics.DrawEllipse(pen, lower.X - r, lower.Y - r, 2 * r, 2 * r);

                Point contact = _State ? lower : upper;
                e.Graphics.DrawLine(pen, new Point(common.X + r, common.Y), new Point(contact.X - r, contact.Y));
            }
        }
    }
}
