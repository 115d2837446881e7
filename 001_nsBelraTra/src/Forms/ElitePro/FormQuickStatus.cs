using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra.Forms.ElitePro
{
    /// <summary>
    /// The drive's status at a glance, bound through clsCommon like a block window: the drive
    /// status (H1.16), the measured line velocity (G2.01, the speed the zero speed block watches),
    /// the current feedback (G1.12) and the two active fault words (K2.03, K2.04). Must be shown
    /// as an MDI child (clsCommon opens link sources through the MDI parent).
    /// </summary>
    public class FormQuickStatus : Form
    {
        static readonly string[] StatusTags = { "H1.16", "G2.01", "G1.12", "K2.03", "K2.04" };

        private IContainer components;
        private IObribexDevice _Device;
        private clsCommon _Common;

        public FormQuickStatus(IObribexDevice dev)
        {
            _Device = dev;
            Name = "FormQuickStatus";
            Text = "Quick Status";

            components = new Container();
            ToolTip toolTip1 = new ToolTip(components);
            ContextMenuStrip labelMenuStrip = CreateLinkMenu();
            ContextMenuStrip textboxMenuStrip = CreateLinkMenu();
            _Common = new clsCommon(this, _Device, toolTip1, labelMenuStrip, textboxMenuStrip);
            WireLinkMenu(labelMenuStrip);
            WireLinkMenu(textboxMenuStrip);

            int y = 12;
            foreach (string Tag in StatusTags)
            {
                LabelParam lbl = new LabelParam();
                lbl.Tag = Tag;
                lbl.AutoSize = true;
                lbl.Text = Tag + " " + _Device[Tag].FullName;
                lbl.Location = new Point(12, y + 3);
                lbl.DragEnter += _Common.control_DragEnter;
                lbl.DragDrop += _Common.control_DragDrop;
                lbl.GiveFeedback += _Common.control_GiveFeedback;
                lbl.MouseDown += _Common.control_MouseDown;

                TextBoxParam tb = new TextBoxParam();
                tb.Tag = Tag;
                tb.SetBounds(230, y, 160, 20);
                tb.Click += _Common.textBox_Click;
                tb.KeyPress += _Common.textBox_KeyPress;

                Controls.Add(lbl);
                Controls.Add(tb);
                y += tb.Height + 4;
            }
            ClientSize = new Size(402, y + 8);

            _Common.SetInitialValues();

            _Device.ValueUpdated += _Common.OnValueUpdate;
            _Device.VisibilityChanged += _Common.OnVisibilityChanged;
            _Device.ApplicableChanged += _Common.OnApplicableChanged;
            _Device.BackTrackLinkedChanged += Device_BackTrackLinkedChanged;
            FormClosed += new FormClosedEventHandler(FormQuickStatus_FormClosed);
        }

        /// <summary>
        /// Items[0] and Items[1] are read by position in clsCommon.contextMenuStrip1_Opening.
        /// </summary>
        ContextMenuStrip CreateLinkMenu()
        {
            ContextMenuStrip Menu = new ContextMenuStrip(components);
            Menu.Items.Add(new ToolStripMenuItem("Remove Link"));
            Menu.Items.Add(new ToolStripMenuItem("Open Link Source"));
            return Menu;
        }

        void WireLinkMenu(ContextMenuStrip Menu)
        {
            Menu.Items[0].Click += _Common.removeLinkToolStripMenuItem_Click;
            Menu.Items[1].Click += _Common.openLinkSourceToolStripMenuItem_Click;
            Menu.Opening += (s, e) => _Common.contextMenuStrip1_Opening(s, e, null);
        }

        void Device_BackTrackLinkedChanged(string TagName, string BackTrackLinkTagName)
        {
            _Common.BackTrackLinkChanged(TagName);
        }

        void FormQuickStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            _Device.ValueUpdated -= _Common.OnValueUpdate;
            _Device.VisibilityChanged -= _Common.OnVisibilityChanged;
            _Device.ApplicableChanged -= _Common.OnApplicableChanged;
            _Device.BackTrackLinkedChanged -= Device_BackTrackLinkedChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
