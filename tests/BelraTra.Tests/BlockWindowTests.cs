/*
 * Drives the real main window as a user would. Each test builds an MDIFormMain through the
 * MainWindowTests helpers and selects a device family by index (0, 1 and 2 pair with the three
 * family menus in the theory data). It then opens block windows by parameter tag and works their
 * switches, link parameters and fault registers, checking both the parameter values and what the
 * window shows. A test that changes values clears FileNeedsSaving before the using block disposes
 * the main window.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using nsBelraTra;
using nsBelraTra.Forms;
using Xunit;

namespace BelraTra.Tests
{
    /// <summary>
    /// Block windows opened by the main window, with their switches, link targets and fault
    /// lists driven as a user drives them.
    /// </summary>
    public class BlockWindowTests
    {
        /// <summary>
        /// OpenAppropriateDeviceForm picks the window from the tag. Single fails the test if no MDI
        /// child, or more than one, carries WindowName.
        /// </summary>
        static Form OpenWindow(MDIFormMain Main, string Tag, string WindowName)
        {
            Main.OpenAppropriateDeviceForm(Tag);
            return Main.MdiChildren.Single(f => f.Name == WindowName);
        }

        /// <summary>
        /// OnDoubleClick is protected, so it is called by reflection; it raises the control's
        /// DoubleClick event as a user's double click would, without any mouse input.
        /// </summary>
        static void DoubleClick(Control Switch)
        {
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Switch, new object[] { System.EventArgs.Empty });
        }

        /// <summary>
        /// Every item of the family menu's group submenus opens its block windows; none of them
        /// may come up empty.
        /// </summary>
        [Theory]
        [InlineData(0, "EliteProToolStripMenuItem")]
        [InlineData(1, "CortexLTToolStripMenuItem")]
        [InlineData(2, "TrooperProToolStripMenuItem")]
        public void EveryBlockWindowOfTheMenusListsParameters(int Family, string MenuName)
        {
            using (MDIFormMain Main = MainWindowTests.NewMainWindow())
            {
                MainWindowTests.SelectDevice(Main, Family);
                ToolStripMenuItem Menu = (ToolStripMenuItem)MainWindowTests.MenuItem(Main, MenuName);
                // Only top-level items with their own submenu count as groups, and only their
                // direct items are clicked; items placed straight on the family menu are not
                // clicked.
                foreach (ToolStripMenuItem Group in Menu.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.HasDropDownItems))
                    foreach (ToolStripMenuItem Item in Group.DropDownItems.OfType<ToolStripMenuItem>())
                        Item.PerformClick();

                Assert.NotEmpty(Main.MdiChildren);
                foreach (Form Window in Main.MdiChildren)
                    Assert.True(MainWindowTests.ValueBoxes(Window).Length > 0, Window.Name + " " + Window.Text);
                Main.ObribexDevice.FileNeedsSaving = false;
            }
        }

        [Fact]
        public void InputSwitchTogglesTheInputOfflineUnlessLinkedAndTheDestinationShowsBesideIt()
        {
            using (MDIFormMain Main = MainWindowTests.NewMainWindow())
            {
                MainWindowTests.SelectDevice(Main, 2);
                IObribexDevice Device = Main.ObribexDevice;
                // B1.04 is the input's on value, and B1.01 takes a register address as its
                // destination. Pointing it at M1.01 links digital input 1 to the threshold 1
                // input, so switching the input on should copy 7 into M1.01 and switching it off
                // should put 0 there.
                Device["B1.04"].Value = 7;
                Device["B1.01"].Value = Device["M1.01"].RegisterAddress;
                Form Window = OpenWindow(Main, "B1.02", "FormBDigitalInput");
                SwitchSPST.SwitchSPST Switch = Window.Controls.OfType<SwitchSPST.SwitchSPST>().Single();
                LabelParam Target = Window.Controls.OfType<LabelParam>().Single(l => (string)l.Tag == "M1.01");
                TextBoxParam TargetBox = Window.Controls.OfType<TextBoxParam>().Single(b => (string)b.Tag == "M1.01");
                Assert.Equal("B1.02", Switch.Tag);
                Assert.Equal("M1.01 Threshold 1 Input", Target.Text);

                DoubleClick(Switch);
                Assert.Equal(1, Device["B1.02"].Value);
                Assert.True(Switch.State);
                Assert.Equal(7, Device["M1.01"].Value);
                Assert.Equal(Device["M1.01"].FormattedValue, TargetBox.Text);

                DoubleClick(Switch);
                Assert.Equal(0, Device["B1.02"].Value);
                Assert.False(Switch.State);
                Assert.Equal(0, Device["M1.01"].Value);

                // Driven through a link, the input is not the switch's to change.
                Device["B2.01"].Value = Device["B1.02"].RegisterAddress;
                DoubleClick(Switch);
                Assert.Equal(0, Device["B1.02"].Value);

                Device.RemoveLink("B1.01");
                Assert.Equal("", Target.Tag);
                Assert.Equal("", TargetBox.Tag);
                Device.FileNeedsSaving = false;
            }
        }

        [Fact]
        public void CoilSwitchSetsTheSwitchOutputToItsOnAndOffValues()
        {
            using (MDIFormMain Main = MainWindowTests.NewMainWindow())
            {
                MainWindowTests.SelectDevice(Main, 0);
                IObribexDevice Device = Main.ObribexDevice;
                // P1.02 and P1.03 are the switch's two values and P1.04 is its output. Opposite
                // signs make a swap visible: energising the coil must give 5, and releasing it
                // must give -5.
                Device["P1.02"].Value = 5;
                Device["P1.03"].Value = -5;
                SwitchSPDT.SwitchSPDT Coil = OpenWindow(Main, "P1.01", "FormPSwitch").Controls.OfType<SwitchSPDT.SwitchSPDT>().Single();
                Assert.Equal("P1.01", Coil.Tag);

                DoubleClick(Coil);
                Assert.True(Coil.State);
                Assert.Equal(5, Device["P1.04"].Value);

                DoubleClick(Coil);
                Assert.False(Coil.State);
                Assert.Equal(-5, Device["P1.04"].Value);
                Device.FileNeedsSaving = false;
            }
        }

        [Fact]
        public void CortexRowsShowEachLabelWholeLeftOfItsBox()
        {
            using (MDIFormMain Main = MainWindowTests.NewMainWindow())
            {
                MainWindowTests.SelectDevice(Main, 1);
                // Cortex tags are five-digit register numbers. The window opened for 00034 holds
                // the inputs at 00019, 00024, 00029 and 00034, five apart, with its switch bound
                // to 00034.
                Form Window = OpenWindow(Main, "00034", "FormBDigitalInput");
                TextBoxParam[] Boxes = MainWindowTests.ValueBoxes(Window);

                Assert.Equal(new[] { "00019", "00024", "00029", "00034" }, Boxes.Select(b => (string)b.Tag));
                foreach (TextBoxParam Box in Boxes)
                {
                    LabelParam Label = Window.Controls.OfType<LabelParam>().Single(l => object.Equals(l.Tag, Box.Tag));
                    // Each label starts with the tag's last three digits in brackets, e.g. "00034"
                    // -> "(034) ". It must sit wholly between the window's left edge and its box,
                    // 3 pixels below the box top.
                    Assert.StartsWith("(" + ((string)Box.Tag).Substring(2) + ") ", Label.Text);
                    Assert.True(Label.Left > 0 && Label.Right < Box.Left, Label.Text);
                    Assert.Equal(Box.Top + 3, Label.Top);
                }
                Assert.True(Window.Controls.Cast<Control>().All(c => c.Right <= Window.ClientSize.Width));
                Assert.Equal("00034", Window.Controls.OfType<SwitchSPST.SwitchSPST>().Single().Tag);
            }
        }

        [Fact]
        public void FaultStatusNamesTheActiveAndStoredFaults()
        {
            using (MDIFormMain Main = MainWindowTests.NewMainWindow())
            {
                MainWindowTests.SelectDevice(Main, 2);
                IObribexDevice Device = Main.ObribexDevice;
                ListBox[] Lists = OpenWindow(Main, "K2.03", "FormK2FaultStatus").Controls.OfType<ListBox>().ToArray();

                // Value 3 sets two bits of K2.03 and must list two active faults in the first
                // list. 0x100 sets one bit of K2.06 and must list one stored fault in the second.
                // Writing 0 back must empty the active list.
                Device["K2.03"].Update(3);
                Device["K2.06"].Update(0x100);
                Assert.Equal(new[] { "Feedback Loss Fault", "Field Loss Fault" }, Lists[0].Items.Cast<string>());
                Assert.Equal(new[] { "CN29 Disconnected" }, Lists[1].Items.Cast<string>());

                Device["K2.03"].Update(0);
                Assert.Empty(Lists[0].Items);
                Device.FileNeedsSaving = false;
            }
        }
    }
}
