/*
 * Opens the tool windows around a device and checks what they show or do. The windows covered are
 * the communication statistics list, the quick status box, the oscilloscope's sampling, changing
 * the model in the main window, opening a checkout file and the application builder wizard.
 * Devices come ready-made from TestDevices. Values are pushed in either with Value or with Update,
 * the path a drive poll takes. Windows are disposed through using or explicitly, and any files a
 * test creates are deleted again.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using nsBelraTra;
using nsBelraTra.Forms;
using nsBelraTra.Forms.CortexLtV2;
using nsBelraTra.Forms.ElitePro;
using Xunit;

namespace BelraTra.Tests
{
    public class ToolWindowTests
    {
        /// <summary>
        /// Finds the single row whose first column is Counter and returns its second column. Single
        /// throws when that row is missing or appears twice.
        /// </summary>
        static string Row(ListView List, string Counter)
        {
            return List.Items.Cast<ListViewItem>().Single(i => i.Text == Counter).SubItems[1].Text;
        }

        [Fact]
        public void CommStatisticsCountResultsAndShowThem()
        {
            clsCommStatistics Statistics = new clsCommStatistics();
            Statistics.Update(clsModbusMaster.RESULT.SUCCESS, "");
            Statistics.Update(clsModbusMaster.RESULT.RESPONSE_TIMEOUT, "No reply");

            using (FormCommStatistics Form = new FormCommStatistics(Statistics))
            {
                ListView List = Form.Controls.OfType<ListView>().Single();
                // After one SUCCESS and one RESPONSE_TIMEOUT the list shows 2 transactions, 1
                // good, 1 timeout, and the text passed with the failure as the last error.
                Assert.Equal("2", Row(List, "Transactions"));
                Assert.Equal("1", Row(List, "Good transactions"));
                Assert.Equal("1", Row(List, "RESPONSE_TIMEOUT"));
                Assert.Equal("No reply", Row(List, "Last error"));

                // The same result again raises no ResultChanged; the timer shows it.
                Statistics.Update(clsModbusMaster.RESULT.RESPONSE_TIMEOUT, "No reply");
                // The count is polled with PumpUntil because the list only catches up when the
                // form's timer runs on the test thread.
                Assert.True(TestDevices.PumpUntil(() => Row(List, "Transactions") == "3"));
                Assert.Equal("2", Row(List, "RESPONSE_TIMEOUT"));
            }
        }

        [Fact]
        public void QuickStatusFollowsItsParameter()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            using (FormQuickStatus Form = new FormQuickStatus(Device))
            {
                TextBoxParam Speed = Form.Controls.OfType<TextBoxParam>().Single(t => (string)t.Tag == "G2.01");
                // Update puts the value in without a user write, and the box must still show it.
                Device["G2.01"].Update(1234);   // as a poll of the drive does

                Assert.Equal(Device["G2.01"].FormattedValue, Speed.Text);
                // The raw 1234 is shown as 12.34 in the formatted text.
                Assert.Contains("12.34", Speed.Text);
            }
        }

        [Fact]
        public void OscilloscopeSamplesFollowAnEmulatedParameter()
        {
            nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 Device = TestDevices.CortexLtV2();
            using (FormOscilloscope Scope = new FormOscilloscope(Device))
            {
                ComboBox Channel1 = Scope.Controls.OfType<ComboBox>().First();
                Channel1.SelectedItem = Channel1.Items.Cast<object>().Single(i => i.ToString().StartsWith("00199 "));   // roll speed

                // Samples are taken by calling Sample directly, so each reading follows a value
                // set just before it.
                Scope.Sample();
                Device["00190"].Value = 2500;   // the roll speed calculator follows the line speed
                Scope.Sample();
                Device["00190"].Value = -1000;
                Scope.Sample();

                // Channel 1 records 0, 2500 and -1000, the same values 00190 was given. Channel 2
                // has nothing selected and records nothing.
                Assert.Equal(new[] { 0, 2500, -1000 }, Scope.Samples[0]);
                Assert.Empty(Scope.Samples[1]);
            }
        }

        [Fact]
        public void ModelChangeCarriesValuesAndNotesOver()
        {
            TestDevices.EnsureDefinitionFiles();
            // A second model is made by copying the EP2020 definition to the EP2040 file name in
            // the same version folder. The finally block deletes the copy even when an assertion
            // fails.
            string Dir = Path.Combine(Application.StartupPath, "EliteProV3", "V3.30");
            string OtherModel = Path.Combine(Dir, "EP2040-000.xml");
            File.Copy(Path.Combine(Dir, "EP2020-000.xml"), OtherModel, true);
            try
            {
                using (MDIFormMain Main = new MDIFormMain())
                {
                    Main.ObribexDevice = TestDevices.EliteProV3();
                    Main.ObribexDevice["S1.01"].Value = 345;
                    Main.ObribexDevice.Notes = "line 3";

                    // After the change the parameter value and the notes carry over, and the file
                    // is flagged as needing saving.
                    Assert.True(Main.ChangeModelVersion("EP2040-000", "3.30"));
                    Assert.Equal("EP2040-000", Main.ObribexDevice.ModelNumberString);
                    Assert.Equal(345, Main.ObribexDevice["S1.01"].Value);
                    Assert.Equal("line 3", Main.ObribexDevice.Notes);
                    Assert.True(Main.ObribexDevice.FileNeedsSaving);
                }
            }
            finally
            {
                File.Delete(OtherModel);
            }
        }

        [Fact]
        public void CheckoutFileOpensAndClosesWithoutSavePrompt()
        {
            using (MDIFormMain Main = new MDIFormMain())
            {
                Main.ObribexDevice = TestDevices.TrooperPro();
                string FileName = TestDevices.TempFile("tprochk");
                // The test expects false back from this save and then opens the file it wrote.
                Assert.False(Main.ObribexDevice.SaveValuesToFile(FileName));

                nsBelraTra.Forms.TrooperPro.Checkout.FormCheckoutMain Checkout = new nsBelraTra.Forms.TrooperPro.Checkout.FormCheckoutMain(Main);
                Assert.Equal("FormCheckoutMain", Checkout.Name);
                // Opening it as a checkout file returns 0 and makes it the main window's current
                // file.
                Assert.Equal(0, Checkout.OpenCheckoutFile(FileName));
                Assert.Equal(FileName, Main.FullPathFilename);

                // Any other file with changes would bring up the save question here.
                Main.ObribexDevice.FileNeedsSaving = true;
                // ValidateFileClose is private, so it is called through reflection. It must return
                // true while FileNeedsSaving is set.
                MethodInfo ValidateFileClose = typeof(MDIFormMain).GetMethod("ValidateFileClose", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True((bool)ValidateFileClose.Invoke(Main, null));

                // Checkout is not inside a using block, so it is disposed here and the file is
                // removed afterwards.
                Checkout.Dispose();
                File.Delete(FileName);
            }
        }

        [Fact]
        public void ApplicationBuilderLinksTheChosenInputAndSetsTheDiameterMethod()
        {
            nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 Device = TestDevices.CortexLtV2();
            using (ApplicationBuilder Wizard = new ApplicationBuilder(Device))
            {
                Wizard.GetCombo(WizPages.DIA_METHOD, "DiaMethods").SelectedItem = DiaMethods.EXTERNAL;
                Wizard.GetCombo(WizPages.DIAMETER, "SignalInputs").SelectedItem = SignalInputs.AIN2;
                // The settings stay on the device after the wizard is disposed, which is why the
                // checks run outside the using block.
                Wizard.ApplyChoices();
            }

            Assert.Equal(1, Device["00192"].Value);     // external diameter
            Assert.Equal(198, Device["00040"].Value);   // analog input 2 -> external diameter

            // 5000 reaches 00198 through the link to 198 set in 00040 and is not scaled on the
            // way.
            Device["00064"].Update(5000);               // analog input 2 at half scale
            Assert.Equal(5000, Device["00198"].Value);
            Assert.Equal(2500, Device["00202"].Value);  // halfway from core 1000 to max 4000
        }
    }
}
