using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nsBelraTra.Devices;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// The window of one or more function blocks: a label and a value box for every parameter of
    /// the blocks, in register order, bound to the device through clsCommon. Beside a box, a 0/1
    /// parameter gets a switch to toggle it (a switch block's coil a changeover switch), and a
    /// source or destination the parameter it links to. Name is the string
    /// MDIFormMain looks the window up by, and Tag the block index of an indexed window, so
    /// IsFormAlreadyOpen finds it. Must be shown as an MDI child (clsCommon opens link sources
    /// through the MDI parent).
    /// </summary>
    public class FormBlockBase : Form
    {
        private IContainer components;
        private ToolTip toolTip1;
        private ContextMenuStrip labelMenuStrip;
        private ContextMenuStrip textboxMenuStrip;
        private IObribexDevice _Device;
        private clsCommon _Common;
        private List<SwitchSPST.SwitchSPST> SpstSwitches = new List<SwitchSPST.SwitchSPST>();
        private List<SwitchSPDT.SwitchSPDT> SpdtSwitches = new List<SwitchSPDT.SwitchSPDT>();
        private List<LinkTarget> LinkTargets = new List<LinkTarget>();

        /// <summary>
        /// The label and box that show the parameter a SRC_TAG or DEST_TAG parameter links to.
        /// </summary>
        class LinkTarget
        {
            public string SrcDestTag;
            public LabelParam Label;
            public TextBoxParam Box;
        }

        const int MARGIN = 12;
        const int ROW_GAP = 4;
        const int TEXTBOX_WIDTH = 160;
        const int MAX_CLIENT_HEIGHT = 600;

        /// <summary>
        /// formName: the name MDIFormMain passes to IsFormAlreadyOpen. index: the block number of
        /// an indexed window, 0 for a single window. blockCodes: the GroupBlock codes whose
        /// parameters the window lists, e.g. "B1".
        /// </summary>
        public FormBlockBase(IObribexDevice dev, string formName, int index, params string[] blockCodes)
            : this(dev, formName, index, GetBlockName(dev, blockCodes), GetBlockParameters(dev, blockCodes))
        {
        }

        /// <summary>
        /// A window of the parameters given, titled title.
        /// </summary>
        protected FormBlockBase(IObribexDevice dev, string formName, int index, string title, List<clsParameter> Params)
        {
            _Device = dev;

            Name = formName;
            if (index != 0)
                Tag = index;
            Text = title;
            AutoScroll = true;

            components = new Container();
            toolTip1 = new ToolTip(components);
            labelMenuStrip = CreateLinkMenu();
            textboxMenuStrip = CreateLinkMenu();

            // The menus need clsCommon's handlers, and clsCommon the menus, so the items are wired
            // once it exists.
            _Common = new clsCommon(this, _Device, toolTip1, labelMenuStrip, textboxMenuStrip);
            WireLinkMenu(labelMenuStrip);
            WireLinkMenu(textboxMenuStrip);

            if (Params.Count == 0)
            {
                Label lblNone = new Label();
                lblNone.AutoSize = true;
                lblNone.Location = new Point(MARGIN, MARGIN);
                lblNone.Text = "No parameters";
                Controls.Add(lblNone);
                ClientSize = new Size(260, 2 * MARGIN + lblNone.PreferredHeight);
            }
            else
            {
                AddParameterRows(Params);
            }

            _Common.SetInitialValues();
            foreach (SwitchSPST.SwitchSPST Switch in SpstSwitches)
                _Common.UpdateSPSTSwitch(Switch, _Device[(string)Switch.Tag].Value);
            foreach (SwitchSPDT.SwitchSPDT Switch in SpdtSwitches)
                _Common.UpdateSPDTSwitch(Switch, _Device[(string)Switch.Tag].Value);

            _Device.ValueUpdated += _Common.OnValueUpdate;
            _Device.ValueUpdated += Device_ValueUpdated;
            _Device.VisibilityChanged += _Common.OnVisibilityChanged;
            _Device.ApplicableChanged += _Common.OnApplicableChanged;
            _Device.BackTrackLinkedChanged += Device_BackTrackLinkedChanged;
            FormClosed += new FormClosedEventHandler(FormBlockBase_FormClosed);
        }

        /// <summary>
        /// Every parameter of the window's blocks, in register order.
        /// </summary>
        static List<clsParameter> GetBlockParameters(IObribexDevice dev, string[] blockCodes)
        {
            return dev.Params.Values
                .Where(p => blockCodes.Contains(p.GroupBlock))
                .OrderBy(p => p.RegisterAddress)
                .ToList();
        }

        /// <summary>
        /// The menu names of the blocks found in the device's menu, else the codes themselves.
        /// </summary>
        static string GetBlockName(IObribexDevice dev, string[] blockCodes)
        {
            List<string> Names = new List<string>();
            foreach (string Code in blockCodes)
            {
                GroupBlockItem Block = dev.MenuBlocks.FirstOrDefault(b => b.Code == Code);
                if (Block != null)
                    Names.Add(Block.Name);
            }
            if (Names.Count == 0)
                return string.Join(", ", blockCodes);
            return string.Join(", ", Names);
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

        /// <summary>
        /// One row per parameter. A numeric (Cortex) tag's row is made by clsCommon.AddParamToForm,
        /// its label left of the box, and the rows are then moved right until every label shows.
        /// Other rows have the label on the left and the value box in a column to the right of the
        /// widest label, wired as clsCommon.AddParamToForm wires its own.
        /// </summary>
        void AddParameterRows(List<clsParameter> Params)
        {
            int Number;
            if (int.TryParse(Params[0].Tag, out Number))
            {
                Point Location = new Point(0, MARGIN);
                foreach (clsParameter p in Params)
                {
                    Location = _Common.AddParamToForm(this, int.Parse(p.Tag), Location, ROW_GAP);
                    Control Box = Controls[Controls.Count - 1];
                    Box.Width = TEXTBOX_WIDTH;
                    AddRowControls(p, Box);
                }

                int Shift = MARGIN - _Common.GetLeftMostControlPositionOnForm(this);
                foreach (Control c in Controls)
                    c.Left += Shift;
                SetClientSize(Location.Y + MARGIN - ROW_GAP);
                return;
            }

            List<LabelParam> Labels = new List<LabelParam>();
            List<TextBoxParam> Boxes = new List<TextBoxParam>();
            int LabelWidth = 0;

            foreach (clsParameter p in Params)
            {
                LabelParam lbl = new LabelParam();
                TextBoxParam tb = new TextBoxParam();
                lbl.Tag = p.Tag;
                tb.Tag = p.Tag;
                lbl.AutoSize = true;
                lbl.Text = p.Tag + " " + p.FullName;
                tb.Width = TEXTBOX_WIDTH;

                lbl.DragEnter += _Common.control_DragEnter;
                lbl.DragDrop += _Common.control_DragDrop;
                lbl.GiveFeedback += _Common.control_GiveFeedback;
                lbl.MouseDown += _Common.control_MouseDown;

                tb.Click += _Common.textBox_Click;
                tb.KeyPress += _Common.textBox_KeyPress;

                LabelWidth = Math.Max(LabelWidth, lbl.PreferredWidth);
                Labels.Add(lbl);
                Boxes.Add(tb);
            }

            int y = MARGIN;
            int BoxLeft = MARGIN + LabelWidth + 8;
            for (int i = 0; i < Labels.Count; i++)
            {
                Boxes[i].Location = new Point(BoxLeft, y);
                Labels[i].Location = new Point(MARGIN, y + 3);
                Controls.Add(Labels[i]);
                Controls.Add(Boxes[i]);
                AddRowControls(Params[i], Boxes[i]);
                y += Boxes[i].Height + ROW_GAP;
            }

            SetClientSize(y + MARGIN - ROW_GAP);
        }

        /// <summary>
        /// Wide enough for every control, and for the scroll bar when the rows are taller than the
        /// window may be.
        /// </summary>
        void SetClientSize(int RowsHeight)
        {
            int Width = _Common.GetRightMostControlPositionOnForm(this) + MARGIN;
            if (RowsHeight > MAX_CLIENT_HEIGHT)
                Width += SystemInformation.VerticalScrollBarWidth;
            ClientSize = new Size(Width, Math.Min(RowsHeight, MAX_CLIENT_HEIGHT));
        }

        /// <summary>
        /// Right of the parameter's box: a switch for a 0/1 parameter, a changeover switch for a
        /// switch block's coil (Px.01), and for a source or destination the label and box of the
        /// parameter it links to.
        /// </summary>
        void AddRowControls(clsParameter p, Control Box)
        {
            Point Beside = new Point(Box.Right + 8, Box.Top);
            Control Switch = null;

            if (p.GroupBlock.StartsWith("P") && p.Tag.EndsWith(".01"))
            {
                SwitchSPDT.SwitchSPDT Spdt = new SwitchSPDT.SwitchSPDT();
                Spdt.DoubleClick += _Common.switchSPDT_DoubleClick;
                SpdtSwitches.Add(Spdt);
                Switch = Spdt;
            }
            else if (p.Units == UnitsType.OFF_ON)
            {
                SwitchSPST.SwitchSPST Spst = new SwitchSPST.SwitchSPST();
                Spst.DoubleClick += _Common.switchSPST_DoubleClick;
                SpstSwitches.Add(Spst);
                Switch = Spst;
            }
            else if (p.Units == UnitsType.SRC_TAG || p.Units == UnitsType.DEST_TAG)
            {
                LinkTarget Target = new LinkTarget();
                Target.SrcDestTag = p.Tag;
                Target.Label = new LabelParam();
                Target.Label.AutoSize = true;
                Target.Label.Location = new Point(Beside.X, Beside.Y + 3);
                Target.Box = new TextBoxParam();
                Target.Box.Width = Box.Width;
                Target.Box.Top = Beside.Y;
                Target.Box.Click += _Common.textBox_Click;
                Target.Box.KeyPress += _Common.textBox_KeyPress;
                Controls.Add(Target.Label);
                Controls.Add(Target.Box);
                LinkTargets.Add(Target);
                UpdateLinkTarget(Target);
            }

            if (Switch != null)
            {
                Switch.Tag = p.Tag;
                Switch.Location = new Point(Beside.X, Box.Top + (Box.Height - Switch.Height) / 2);
                Controls.Add(Switch);
            }
        }

        /// <summary>
        /// Shows the parameter the source or destination now links to, its box right of its name.
        /// </summary>
        void UpdateLinkTarget(LinkTarget Target)
        {
            _Common.UpdateTargetProperties(Target.SrcDestTag, Target.Label, Target.Box);
            Target.Box.Left = Target.Label.Right + 5;
            if (Target.Box.Visible && Target.Box.Right + MARGIN > ClientSize.Width)
                ClientSize = new Size(Target.Box.Right + MARGIN, ClientSize.Height);
        }

        void Device_ValueUpdated(string TagName, int Value)
        {
            foreach (SwitchSPST.SwitchSPST Switch in SpstSwitches.Where(c => (string)c.Tag == TagName))
                _Common.UpdateSPSTSwitch(Switch, _Device[TagName].Value);
            foreach (SwitchSPDT.SwitchSPDT Switch in SpdtSwitches.Where(c => (string)c.Tag == TagName))
                _Common.UpdateSPDTSwitch(Switch, _Device[TagName].Value);
            foreach (LinkTarget Target in LinkTargets.Where(t => t.SrcDestTag == TagName))
                UpdateLinkTarget(Target);
        }

        void Device_BackTrackLinkedChanged(string TagName, string BackTrackLinkTagName)
        {
            _Common.BackTrackLinkChanged(TagName);
        }

        void FormBlockBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            _Device.ValueUpdated -= _Common.OnValueUpdate;
            _Device.ValueUpdated -= Device_ValueUpdated;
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
