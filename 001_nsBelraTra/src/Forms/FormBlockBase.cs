using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// The window of one or more function blocks: a label and a value box for every parameter of
    /// the blocks, in register order, bound to the device through clsCommon. Name is the string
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

            _Device.ValueUpdated += _Common.OnValueUpdate;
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
        /// One row per parameter: the label on the left, the value box in a column to the right of
        /// the widest label. The pair is wired as clsCommon.AddParamToForm wires its own.
        /// </summary>
        void AddParameterRows(List<clsParameter> Params)
        {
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
                lbl.Text = GetLabelText(p);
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
                y += Boxes[i].Height + ROW_GAP;
            }

            ClientSize = new Size(BoxLeft + TEXTBOX_WIDTH + MARGIN, Math.Min(y + MARGIN - ROW_GAP, MAX_CLIENT_HEIGHT));
        }

        /// <summary>
        /// "B1.01 Digital Input 1 Destination"; for a numeric (Cortex) tag "(019) Digital Input 1
        /// Destination", as clsCommon.AddParamToForm labels it.
        /// </summary>
        static string GetLabelText(clsParameter p)
        {
            int Number;
            if (int.TryParse(p.Tag, out Number))
                return "(" + Number.ToString("000") + ") " + p.FullName;
            return p.Tag + " " + p.FullName;
        }

        void Device_BackTrackLinkedChanged(string TagName, string BackTrackLinkTagName)
        {
            _Common.BackTrackLinkChanged(TagName);
        }

        void FormBlockBase_FormClosed(object sender, FormClosedEventArgs e)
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
