/*
 * Lays out the device's parameters as a tree of device, menu group, block and parameter, and keeps
 * each parameter line current while the window is open. BuildTree runs once from the constructor
 * and records every parameter node by tag. OnValueUpdate uses that record to rewrite one node's
 * text when the device reports a change. Only parameter nodes carry a Tag string, which is how
 * SetFolderIcon and the double-click handler tell them apart from folders.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Tools > Parameters: every parameter of the device in a tree by menu group and block, as
    /// "Tag Name = Value". Double-clicking a parameter opens its block's window.
    /// </summary>
    public class FormParameters : Form
    {
        private readonly IObribexDevice _Device;
        // Passed in by the main window with its checkout flag; the list is the same in both modes.
        private readonly bool _InCheckoutMode;
        private readonly TreeView treeViewParameters = new TreeView();
        /// <summary>
        /// Filled only by BuildTree, one node per tag; OnValueUpdate ignores tags that are not in
        /// it. If a tag is added twice, the later node replaces the earlier.
        /// </summary>
        private readonly Dictionary<string, TreeNode> _ParameterNodes = new Dictionary<string, TreeNode>();

        public FormParameters(IObribexDevice Device, bool InCheckoutMode)
        {
            _Device = Device;
            _InCheckoutMode = InCheckoutMode;

            Name = "FormParameters";
            Text = "Parameters";
            ClientSize = new Size(420, 480);

            treeViewParameters.Dock = DockStyle.Fill;
            treeViewParameters.ImageList = _Device.ImageList1;
            treeViewParameters.AfterExpand += (s, e) => SetFolderIcon(e.Node, "folder_open_icon");
            treeViewParameters.AfterCollapse += (s, e) => SetFolderIcon(e.Node, "folder_closed_icon");
            treeViewParameters.NodeMouseDoubleClick += treeViewParameters_NodeMouseDoubleClick;
            Controls.Add(treeViewParameters);

            BuildTree();

            // Subscribed after BuildTree, so no update comes in before the map is filled. The
            // FormClosed handler removes it so the device stops calling into a closed form.
            _Device.ValueUpdated += OnValueUpdate;
            FormClosed += (s, e) => _Device.ValueUpdated -= OnValueUpdate;
        }

        private void BuildTree()
        {
            treeViewParameters.BeginUpdate();
            TreeNode Root = treeViewParameters.Nodes.Add(_Device.FullName, _Device.FullName + " " + _Device.ModelNumberString, "device_icon", "device_icon");
            foreach (GroupBlockItem Group in _Device.MenuGroups)
            {
                TreeNode GroupNode = Root.Nodes.Add(Group.Code, Group.Code + " - " + Group.Name, "folder_closed_icon", "folder_closed_icon");
                foreach (GroupBlockItem Block in _Device.MenuBlocks)
                {
                    // Blocks belong to a group by prefix, so block "B3" falls under a group coded
                    // "B". A block that matches several group codes is listed under each.
                    if (!Block.Code.StartsWith(Group.Code))
                        continue;
                    TreeNode BlockNode = GroupNode.Nodes.Add(Block.Code, Block.Code + " - " + Block.Name, "folder_closed_icon", "folder_closed_icon");
                    foreach (clsParameter Param in _Device.Params.Values)
                    {
                        if (Param.GroupBlock != Block.Code)
                            continue;
                        TreeNode ParamNode = BlockNode.Nodes.Add(Param.Tag, ParameterText(Param), "", "");
                        ParamNode.Tag = Param.Tag;
                        _ParameterNodes[Param.Tag] = ParamNode;
                    }
                }
            }
            Root.Expand();
            treeViewParameters.EndUpdate();
        }

        static string ParameterText(clsParameter Param)
        {
            return Param.Tag + " " + Param.FullName + " = " + Param.FormattedValue;
        }

        static void SetFolderIcon(TreeNode Node, string Key)
        {
            // Only group and block nodes switch icons: parameter nodes have a Tag, and the root
            // has no parent.
            if (Node.Tag == null && Node.Parent != null)
            {
                Node.ImageKey = Key;
                Node.SelectedImageKey = Key;
            }
        }

        private void OnValueUpdate(string Tag, int Value)
        {
            TreeNode Node;
            if (_ParameterNodes.TryGetValue(Tag, out Node))
                Node.Text = ParameterText(_Device[Tag]);
        }

        private void treeViewParameters_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Root and folder nodes have no Tag and are ignored. The cast needs this form to be
            // shown as an MDI child of MDIFormMain.
            string Tag = e.Node.Tag as string;
            if (Tag != null)
                ((MDIFormMain)MdiParent).OpenAppropriateDeviceForm(Tag);
        }
    }
}
