/*
 * Drives the main MDI window without showing it. Devices are created through a hidden Device
 * Selection dialog, menus are clicked with PerformClick, and private methods are called through
 * reflection. Each test builds its own window in a using block and creates a device first; the
 * menus, status labels, block windows and parameter tree then reflect ObribexDevice. Tests that
 * edit values clear FileNeedsSaving before the window is disposed.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using nsBelraTra;
using nsBelraTra.Forms;
using Xunit;

namespace BelraTra.Tests
{
    /// <summary>
    /// The main window, never shown (showing it starts the Device Selection timer), driven
    /// through its menus and its own file code. Members with no public path are called the way
    /// the window calls them.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Makes sure the device definition files exist before the window is built, then returns
        /// the window unshown.
        /// </summary>
        internal static MDIFormMain NewMainWindow()
        {
            TestDevices.EnsureDefinitionFiles();
            return new MDIFormMain();
        }

        /// <summary>
        /// Invokes a non-public instance method by name; an exception thrown inside it arrives
        /// wrapped in TargetInvocationException.
        /// </summary>
        static object Call(MDIFormMain Main, string Method, params object[] Args)
        {
            return typeof(MDIFormMain).GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Main, Args);
        }

        /// <summary>
        /// Picks the family in the Device Selection dialog (without showing it) and creates the
        /// device from its choice, as File > New > Device Selection does.
        /// </summary>
        internal static FormDeviceSelection SelectDevice(MDIFormMain Main, int Family)
        {
            // The dialog's first ComboBox is the family list. Setting its index fills Device,
            // ModelNumber and FirmwareVersion, which are then passed to the window's private
            // CreateDevice.
            FormDeviceSelection Selection = new FormDeviceSelection(1, Main.ModbusMaster);
            Selection.Controls.OfType<ComboBox>().First().SelectedIndex = Family;
            clsDeviceCreationErrorCodes Status = (clsDeviceCreationErrorCodes)Call(Main, "CreateDevice", Selection.Device, Selection.ModelNumber, Selection.FirmwareVersion);
            Assert.Equal(clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.NO_ERROR, Status.Value);
            return Selection;
        }

        /// <summary>
        /// Finds a menu item by its Name anywhere in the main menu.
        /// </summary>
        internal static ToolStripItem MenuItem(MDIFormMain Main, string Name)
        {
            return Find(Main.MainMenuStrip.Items, Name);
        }

        /// <summary>
        /// Depth-first search: each item is matched by Name before its drop-down items are
        /// searched. The first match wins, and null means no item has the name.
        /// </summary>
        static ToolStripItem Find(ToolStripItemCollection Items, string Name)
        {
            foreach (ToolStripItem Item in Items)
            {
                ToolStripItem Found = Item.Name == Name ? Item : Item is ToolStripDropDownItem ? Find(((ToolStripDropDownItem)Item).DropDownItems, Name) : null;
                if (Found != null)
                    return Found;
            }
            return null;
        }

        static string StatusText(MDIFormMain Main, string Name)
        {
            // Exactly one StatusStrip is expected, and its items are looked up by Name.
            return Main.Controls.OfType<StatusStrip>().Single().Items[Name].Text;
        }

        [Theory]
        [InlineData(0, "Elite Pro V3", "EliteProToolStripMenuItem")]
        [InlineData(1, "Cortex LT V2", "CortexLTToolStripMenuItem")]
        [InlineData(2, "Trooper Pro", "TrooperProToolStripMenuItem")]
        public void DeviceSelectionCreatesTheDeviceAndShowsItsMenuAndStatus(int Family, string Name, string MenuName)
        {
            using (MDIFormMain Main = NewMainWindow())
            {
                FormDeviceSelection Selection = SelectDevice(Main, Family);

                Assert.Equal(Name, Selection.Device);
                Assert.Equal(Selection.ModelNumber, Main.ObribexDevice.ModelNumberString);
                Assert.Equal(Selection.FirmwareVersion, Main.ObribexDevice.SoftwareFirmwareVersion);
                // After creation, the family's menu is available and the new item is disabled.
                Assert.True(MenuItem(Main, MenuName).Available);
                Assert.False(MenuItem(Main, "newToolStripMenuItem").Enabled);
                // The status strip shows the device's full name, the model, and the firmware as
                // Project Version.
                Assert.Equal("Device: " + Main.ObribexDevice.FullName, StatusText(Main, "toolStripDeviceNameLabel"));
                Assert.Equal("Model: " + Selection.ModelNumber, StatusText(Main, "toolStripModelNumberLabel"));
                Assert.Equal("Project Version: " + Selection.FirmwareVersion, StatusText(Main, "toolStripSoftwareFirmwareVersionLabel"));
            }
        }

        [Fact]
        public void SaveWritesTheFileAndOpenReadsItBack()
        {
            using (MDIFormMain Main = NewMainWindow())
            {
                SelectDevice(Main, 2);
                string Path = TestDevices.TempFile("TPro");
                // An empty file is created first so that the path exists.
                File.WriteAllText(Path, "");
                // An existing file name makes Save write without asking for one.
                Main.FullPathFilename = Path;
                Main.ObribexDevice["J1.01"].Value = 123;
                // Editing J1.01 marks the device as needing a save, and the save below clears the
                // flag.
                Assert.True(Main.ObribexDevice.FileNeedsSaving);

                MenuItem(Main, "saveToolStripMenuItem").PerformClick();

                Assert.False(Main.ObribexDevice.FileNeedsSaving);
                Assert.Contains("J1.01", File.ReadAllText(Path));
                // Changing J1.01 to 77 after the save shows that OpenFile really reloads 123 from
                // disk.
                Main.ObribexDevice["J1.01"].Value = 77;
                Assert.Equal(0, Main.OpenFile(Path));
                Assert.Equal(123, Main.ObribexDevice["J1.01"].Value);

                // Cleared so that Close sees no unsaved edits; closing then drops the device and
                // the file name.
                Main.ObribexDevice.FileNeedsSaving = false;
                MenuItem(Main, "closeToolStripMenuItem").PerformClick();
                Assert.Null(Main.ObribexDevice);
                Assert.Equal("", Main.FullPathFilename);
                File.Delete(Path);
            }
        }

        [Fact]
        public void AFileGivenOnTheCommandLineCreatesItsDeviceAndLoadsIt()
        {
            string Path = TestDevices.TempFile("Pro3");
            clsEliteProV3 Saved = TestDevices.EliteProV3();
            Saved["J1.01"].Value = 4321;
            Saved.Notes = "from the command line";
            // False from SaveValuesToFile is the success result, and the file is written by a
            // separate device before any window exists.
            Assert.False(Saved.SaveValuesToFile(Path));

            using (MDIFormMain Main = NewMainWindow())
            {
                // What the start-up timer does with a first argument that is not a switch.
                Assert.True((bool)Call(Main, "ValidateFileAndCreateDevice", Path));
                // OpenValidFile returns 0 on success. It loads the values and notes, clears
                // FileNeedsSaving and puts the file name in brackets at the end of the title.
                Assert.Equal(0, (int)Call(Main, "OpenValidFile", Path));

                Assert.IsType<clsEliteProV3>(Main.ObribexDevice);
                Assert.Equal(4321, Main.ObribexDevice["J1.01"].Value);
                Assert.Equal("from the command line", Main.ObribexDevice.Notes);
                Assert.False(Main.ObribexDevice.FileNeedsSaving);
                Assert.Equal(Path, Main.FullPathFilename);
                Assert.EndsWith("[" + System.IO.Path.GetFileName(Path) + "]", Main.Text);
                Assert.True(MenuItem(Main, "EliteProToolStripMenuItem").Available);
            }
            File.Delete(Path);
        }

        [Fact]
        public void ParametersWindowListsGroupsBlocksAndValues()
        {
            using (MDIFormMain Main = NewMainWindow())
            {
                SelectDevice(Main, 2);
                Main.ObribexDevice["J1.01"].Value = 123;

                using (FormParameters Parameters = new FormParameters(Main.ObribexDevice, false))
                {
                    TreeView Tree = Parameters.Controls.OfType<TreeView>().Single();
                    TreeNode Root = Tree.Nodes[0];
                    // The tree nests device, group, block and parameter nodes, each keyed by its
                    // tag.
                    Assert.Equal("device_icon", Root.ImageKey);
                    TreeNode Block = Root.Nodes["J"].Nodes["J1"];
                    Assert.Equal("folder_closed_icon", Block.ImageKey);
                    TreeNode Param = Block.Nodes["J1.01"];
                    // The raw value 123 with one decimal place shows as 12.3, followed by the
                    // units text for that value.
                    Assert.Equal("J1.01 " + Main.ObribexDevice["J1.01"].FullName + " = 12.3" + Main.ObribexDevice["J1.01"].GetUnits(Main.ObribexDevice["J1.01"].Units, 123), Param.Text);

                    // The node text follows a later write without the window being rebuilt.
                    Main.ObribexDevice["J1.01"].Value = 456;
                    Assert.StartsWith("J1.01 " + Main.ObribexDevice["J1.01"].FullName + " = 45.6", Param.Text);
                }
                Main.ObribexDevice.FileNeedsSaving = false;
            }
        }

        /// <summary>
        /// The parameters' boxes; a link target's box while there is no link has an empty tag.
        /// </summary>
        internal static TextBoxParam[] ValueBoxes(Form Window)
        {
            return Window.Controls.OfType<TextBoxParam>().Where(b => (string)b.Tag != "").ToArray();
        }

        [Theory]
        [InlineData(0, "J1.01", "FormJRamp")]
        [InlineData(1, "00247", "FormJRamp")]
        [InlineData(2, "B1.04", "FormBDigitalInput")]
        public void BlockWindowOfEachFamilyShowsItsParametersFormattedValues(int Family, string Tag, string WindowName)
        {
            using (MDIFormMain Main = NewMainWindow())
            {
                SelectDevice(Main, Family);
                Main.ObribexDevice[Tag].Value = 1;

                // Opens the block window that holds the tag as an MDI child of Main.
                Main.OpenAppropriateDeviceForm(Tag);

                Form Window = Main.MdiChildren.Single(f => f.Name == WindowName);
                Assert.Equal(1, System.Convert.ToInt16(Window.Tag));
                Assert.Contains(ValueBoxes(Window), b => (string)b.Tag == Tag);
                // Every tagged box shows exactly its parameter's FormattedValue.
                Assert.All(ValueBoxes(Window), b => Assert.Equal(Main.ObribexDevice[(string)b.Tag].FormattedValue, b.Text));

                // The same tag brings the open window forward instead of opening another.
                Main.OpenAppropriateDeviceForm(Tag);
                Assert.Single(Main.MdiChildren, f => f.Name == WindowName);
                Main.ObribexDevice.FileNeedsSaving = false;
            }
        }

        [Fact]
        public void AnEditInRangeUpdatesTheOpenWindow()
        {
            using (MDIFormMain Main = NewMainWindow())
            {
                SelectDevice(Main, 2);
                clsParameter Param = Main.ObribexDevice["J1.01"];
                Main.OpenAppropriateDeviceForm("J1.01");
                // The box is found before the edit so the test can see it refresh in place.
                TextBoxParam Box = ValueBoxes(Main.MdiChildren.Single(f => f.Name == "FormJRamp")).Single(b => (string)b.Tag == "J1.01");

                using (FormParameterEdit Edit = new FormParameterEdit(Main.ObribexDevice, "J1.01"))
                {
                    TextBox Value = Edit.Controls.OfType<TextBox>().Single();
                    // The edit box starts with the raw value rendered by FormatRaw using the
                    // parameter's decimal places.
                    Assert.Equal(FormParameterEdit.FormatRaw(Param.Value, Param.DecimalPlaces), Value.Text);
                    Value.Text = "12.3";
                    // Shown without a modal loop, so its OK button can be pressed.
                    Edit.Show();
                    // OK turns 12.3 back into raw 123 using one decimal place, and the open J1
                    // window updates its box.
                    Edit.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }

                Assert.Equal(123, Param.Value);
                Assert.Equal(Param.FormattedValue, Box.Text);
                Assert.StartsWith("12.3", Box.Text);
                Main.ObribexDevice.FileNeedsSaving = false;
            }
        }
    }
}
