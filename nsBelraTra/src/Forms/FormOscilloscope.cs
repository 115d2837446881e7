using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Samples up to four of the device's numeric parameters every 100 ms while the window is open
    /// and draws each as a trace scaled to the parameter's Min..Max. Offline the emulation moves
    /// the values, online the polling of the drive.
    /// </summary>
    public class FormOscilloscope : Form
    {
        const int CHANNELS = 4;
        const int MAX_SAMPLES = 300;
        static readonly Color[] TraceColors = { Color.Yellow, Color.Cyan, Color.Magenta, Color.Lime };

        private IObribexDevice _Device;
        private List<string> _NumericTags = new List<string>();
        private ComboBox[] comboChannels = new ComboBox[CHANNELS];
        private Panel panelScreen;
        private Timer SampleTimer;

        /// <summary>
        /// The last MAX_SAMPLES values of each channel, oldest first; empty while the channel has
        /// no parameter.
        /// </summary>
        internal readonly List<int>[] Samples = new List<int>[CHANNELS];

        public FormOscilloscope(IObribexDevice dev)
        {
            _Device = dev;
            Name = "FormOscilloscope";
            Text = "Oscilloscope";
            ClientSize = new Size(660, 400);

            // Numeric units are the non-negative codes; the negative ones are lists and links.
            foreach (clsParameter p in _Device.Params.Values)
            {
                if ((int)p.Units >= 0 && p.Max > p.Min)
                    _NumericTags.Add(p.Tag);
            }

            for (int i = 0; i < CHANNELS; i++)
            {
                Samples[i] = new List<int>();

                Label lblColor = new Label();
                lblColor.SetBounds(12 + i * 160, 15, 14, 14);
                lblColor.BackColor = TraceColors[i];
                Controls.Add(lblColor);

                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.SetBounds(30 + i * 160, 12, 136, 21);
                cb.DropDownWidth = 300;
                cb.Items.Add("(none)");
                foreach (string Tag in _NumericTags)
                    cb.Items.Add(Tag + " " + _Device[Tag].FullName);
                cb.SelectedIndex = 0;
                int Channel = i;
                cb.SelectedIndexChanged += (s, e) => Samples[Channel].Clear();
                comboChannels[i] = cb;
                Controls.Add(cb);
            }

            panelScreen = new ScopePanel();
            panelScreen.BackColor = Color.Black;
            panelScreen.SetBounds(12, 42, 636, 346);
            panelScreen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelScreen.Paint += panelScreen_Paint;
            Controls.Add(panelScreen);

            SampleTimer = new Timer();
            SampleTimer.Interval = 100;
            SampleTimer.Tick += (s, e) => { Sample(); panelScreen.Invalidate(); };
            SampleTimer.Start();
            Disposed += (s, e) => SampleTimer.Dispose();
        }

        /// <summary>
        /// The parameter tag of a channel, or null when none is chosen.
        /// </summary>
        string ChannelTag(int Channel)
        {
            int Index = comboChannels[Channel].SelectedIndex;
            return (Index > 0) ? _NumericTags[Index - 1] : null;
        }

        /// <summary>
        /// Adds the present value of each chosen parameter to its channel, dropping the oldest
        /// sample once the buffer is full.
        /// </summary>
        internal void Sample()
        {
            for (int i = 0; i < CHANNELS; i++)
            {
                string Tag = ChannelTag(i);
                if (Tag == null)
                    continue;
                Samples[i].Add(_Device[Tag].Value);
                if (Samples[i].Count > MAX_SAMPLES)
                    Samples[i].RemoveAt(0);
            }
        }

        void panelScreen_Paint(object sender, PaintEventArgs e)
        {
            int w = panelScreen.ClientSize.Width;
            int h = panelScreen.ClientSize.Height;
            if (w < 2 || h < 2)
                return;

            using (Pen GridPen = new Pen(Color.FromArgb(60, 60, 60)))
            {
                for (int x = 1; x < 10; x++)
                    e.Graphics.DrawLine(GridPen, x * w / 10, 0, x * w / 10, h);
                for (int y = 1; y < 8; y++)
                    e.Graphics.DrawLine(GridPen, 0, y * h / 8, w, y * h / 8);
            }

            for (int i = 0; i < CHANNELS; i++)
            {
                string Tag = ChannelTag(i);
                if (Tag == null || Samples[i].Count < 2)
                    continue;

                clsParameter p = _Device[Tag];
                float Span = Math.Max(1, p.Max - p.Min);
                PointF[] Points = new PointF[Samples[i].Count];
                for (int n = 0; n < Points.Length; n++)
                {
                    float Level = (Samples[i][n] - p.Min) / Span;
                    Level = Math.Max(0f, Math.Min(1f, Level));
                    Points[n] = new PointF(n * (w - 1) / (float)(MAX_SAMPLES - 1), (h - 1) * (1f - Level));
                }
                using (Pen TracePen = new Pen(TraceColors[i]))
                    e.Graphics.DrawLines(TracePen, Points);
            }
        }

        /// <summary>
        /// A panel that paints through a back buffer, so the traces do not flicker.
        /// </summary>
        class ScopePanel : Panel
        {
            public ScopePanel()
            {
                DoubleBuffered = true;
                ResizeRedraw = true;
            }
        }
    }
}
