/*
 * Opens the configuration windows of a connected drive as MDI children of the main form. It also
 * offers whole-device tools: firmware upload, Application Builder, checkout, notes, oscilloscope,
 * quick status, parameters and a save-to-device command. Menu handlers take a block number from
 * the clicked item's Tag, or loop over every block, and pass it to an OpenLtV2…Form or tp…Form
 * helper. The helper range-checks the number, picks the window class and creates the window only
 * when IsFormAlreadyOpen returns false for that name and index. OpenAppropriateDeviceForm reaches
 * the same helpers from a parameter tag, choosing a switch by the device's ProductId, and most
 * windows receive the same ObribexDevice field.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;


using nsBelraTra.Devices;
using nsBelraTra.Forms;
using nsBelraTra.Forms.CortexLtV2;
using nsBelraTra.Forms.ElitePro;
using nsBelraTra.Forms.TrooperPro;

using Microsoft.Win32;

namespace nsBelraTra
{
    public partial class MDIFormMain : Form
    {
        //------------------------------------------------------------------------------------

        public void OpenAppropriateDeviceForm(string Tag)
        {
            // Group is the letter section and Block the instance number the tag falls in; both are
            // computed by the device object, so the tag-to-section mapping lives there and not
            // here.
            Groups Group = ObribexDevice.CalculateGroup(Tag);
            int Block = ObribexDevice.CalculateBlock(Tag);
            // Throwaway sender and arguments let the single-window click handlers be reused from
            // here; the LtA1, LtH1, LtT1 and tpA1 handlers shown in this class do not read either
            // argument.
            object Sender = new object();
            EventArgs Args = new EventArgs();

            // Product id picks the family; an id matching none of the three branches makes the
            // call do nothing, as does a group with no case in the chosen switch, which falls to
            // default.
            if (ObribexDevice.ProductId == ProductIds.idEliteProV3)
            {
                switch (Group)
                {
                    // Groups A, S and U on this family go to one fixed window through its menu
                    // handler, so Block is dropped; every other group passes Block on to a
                    // per-block opener.
                    case Groups.A: epA1OptionsToolStripMenuItem_Click(Sender, Args); break;
                    case Groups.B: epBOpenDigitalInputForm(Block); break;
                    case Groups.C: epCOpenAnalogInputForm(Block); break;
                    case Groups.D: epDOpenDigitalOutputForm(Block); break;
                    case Groups.E: epEOpenAnalogOutputForm(Block); break;
                    case Groups.F: epFOpenMotorDataForm(Block); break;
                    case Groups.G: epGOpenControlLoopForm(Block); break;
                    case Groups.H: epHOpenStartStopLogicForm(Block); break;
                    case Groups.I: epIOpenSetpointsForm(Block); break;
                    case Groups.J: epJOpenRampForm(Block); break;
                    case Groups.K: epKOpenFaultLogicForm(Block); break;
                    case Groups.L: epLOpenApplicationsForm(Block); break;
                    case Groups.M: epMOpenThresholdForm(Block); break;
                    case Groups.N: epNOpenTimerForm(Block); break;
                    case Groups.O: epOOpenLogicGateForm(Block); break;
                    case Groups.P: epPOpenSwitchForm(Block); break;
                    case Groups.Q: epQOpenInternalLinksForm(Block); break;
                    case Groups.R: epROpenCommunicationsForm(Block); break;
                    case Groups.S: epS1ZeroSpeedToolStripMenuItem_Click(Sender, Args); break;
                    case Groups.T: epTOpenSystemForm(Block); break;
                    case Groups.U: epU1AuxiliaryToolStripMenuItem_Click(Sender, Args); break;
                    default: break;
                }
            }
            else if (ObribexDevice.ProductId == ProductIds.idCortexLTV2)
            {
                // Cortex LT V2 has no cases for groups F, G, I, K or S but adds Y; groups A, H and
                // T open single windows whatever Block is. Example: a tag in group M with block 3
                // reaches OpenLtV2ThresholdForm(3).
                switch (Group)
                {
                    case Groups.A: LtA1OptionsToolStripMenuItem_Click(Sender, Args); break;
                    case Groups.B: OpenLtV2DigitalInputForm(Block); break;
                    case Groups.C: OpenLtV2AnalogInputForm(Block); break;
                    case Groups.D: OpenLtV2DigitalOutputForm(Block); break;
                    case Groups.E: OpenLtV2AnalogOutputForm(Block); break;
                    case Groups.H: LtH1StartStopLogicToolStripMenuItem_Click(Sender, Args); break;
                    case Groups.J: OpenLtV2RampForm(Block); break;
                    case Groups.L: OpenLtV2ApplicationForm(Block); break;
                    case Groups.M: OpenLtV2ThresholdForm(Block); break;
                    case Groups.N: OpenLtV2TimerForm(Block); break;
                    case Groups.O: OpenLtV2LogicGateForm(Block); break;
                    case Groups.P: OpenLtV2SwitchForm(Block); break;
                    case Groups.Q: OpenLtV2InternalLinksForm(Block); break;
                    case Groups.R: OpenLtV2CommsForm(Block); break;
                    case Groups.T: LtT1SystemToolStripMenuItem_Click(Sender, Args); break;
                    case Groups.U: OpenLtV2AuxGenForm(Block); break;
                    case Groups.Y: OpenLtV2SumForm(Block); break;
                    default: break;
                }
            }
            else if (ObribexDevice.ProductId == ProductIds.idTrooperPro)
            {
                // Trooper Pro covers the same letters A to U as the Elite Pro branch, but here
                // group F also goes to a fixed menu handler rather than a per-block opener,
                // alongside A, S and U.
                switch (Group)
                {
                    case Groups.A: tpA1OptionsToolStripMenuItem_Click(Sender, Args); break;
                    case Groups.B: tpBOpenDigitalInputForm(Block); break;
                    case Groups.C: tpCOpenAnalogInputForm(Block); break;
                    case Groups.D: tpDOpenDigitalOutputForm(Block); break;
                    case Groups.E: tpEOpenAnalogOutputForm(Block); break;
                    case Groups.F: tpF1MotorDataToolStripMenuItem_Click(Sender, Args); break;
                    case Groups.G: tpGOpenControlLoopForm(Block); break;
                    case Groups.H: tpHOpenStartStopLogicForm(Block); break;
                    case Groups.I: tpIOpenSetpointsForm(Block); break;
                    case Groups.J: tpJOpenRampForm(Block); break;
                    case Groups.K: tpKOpenFaultLogicForm(Block); break;
                    case Groups.L: tpLOpenApplicationsForm(Block); break;
                    case Groups.M: tpMOpenThresholdForm(Block); break;
                    case Groups.N: tpNOpenTimerForm(Block); break;
                    case Groups.O: tpOOpenLogicGateForm(Block); break;
                    case Groups.P: tpPOpenSwitchForm(Block); break;
                    case Groups.Q: tpQOpenInternalLinksForm(Block); break;
                    case Groups.R: tpROpenCommunicationsForm(Block); break;
                    case Groups.S: tpS1ZeroSpeedToolStripMenuItem_Click(Sender, Args); break;
                    case Groups.T: tpTOpenSystemForm(Block); break;
                    case Groups.U: tpU1AuxiliaryToolStripMenuItem_Click(Sender, Args); break;
                    default: break;
                }
            }
        }

        #region Menu Items And Toolbar

        private void upgradeFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copied from the InCheckoutMode property and handed to whichever programmer window is
            // opened below.
            bool inCheckoutMode = false;

            UsbPortHelper UsbPortHelper = new UsbPortHelper();
            // An empty string means no matching USB serial port was found for the device's search
            // string; any other value is used as the port name.
            string sPort = UsbPortHelper.FindObribexUsbCdcPort(ObribexDevice.UsbSearchString);

            if (sPort != "")
            {
                if (this.InCheckoutMode)
                {
                    inCheckoutMode = true;
                }

                // Elite Pro V3 and Cortex LT V2 use the common flash programmer; every other
                // product id, Trooper Pro included, goes to the PIC18 bootloader window.
                if (ObribexDevice.ProductId == ProductIds.idEliteProV3 || ObribexDevice.ProductId == ProductIds.idCortexLTV2)
                {
                    nsBelraTra.Forms.FormFlashProgrammer fFlashProgrammer = new nsBelraTra.Forms.FormFlashProgrammer(ObribexDevice, sPort, inCheckoutMode);
                    // ShowDialog blocks until the programmer window closes, so this handler
                    // returns only after the upload dialog is dismissed.
                    fFlashProgrammer.ShowDialog();
                }
                else
                {
                    MicrochipPic18Bootloader.FormTPFlashProgrammer fTPFlashProgrammer = new MicrochipPic18Bootloader.FormTPFlashProgrammer(ObribexDevice, sPort, inCheckoutMode);
                    fTPFlashProgrammer.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Could not find a USB Obribex device!  Ensure USB cable is properly connected.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //--
        private void LTapplicationBuilderWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application Builder is refused while IsDeviceRunning reports true; the user must put
            // the drive in programming mode first, and nothing is opened.
            if (ObribexDevice.IsDeviceRunning())
            {
                MessageBox.Show("Please place device in programming mode (see parameter 751) before running Application Builder.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Opened modally with ShowDialog, unlike the MDI child windows elsewhere in this
            // class.
            nsBelraTra.Forms.CortexLtV2.ApplicationBuilder frm = new nsBelraTra.Forms.CortexLtV2.ApplicationBuilder(ObribexDevice);
            frm.ShowDialog();
        }

        //--
        private void LtA1OptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window is created only when IsFormAlreadyOpen returns false for this name with
            // index 0, the index used throughout for windows that have no block number.
            if (!this.IsFormAlreadyOpen("FormA1Options", 0))
            {
                (new nsBelraTra.Forms.CortexLtV2.FormA1Options(ObribexDevice) { MdiParent = this }).Show();
            }
        }

        //--
        private void LtB1DigitalInputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Tag holds the block number. Convert.ToInt16 turns a null Tag into 0,
            // which lies outside every range accepted below, so nothing opens; a non-numeric
            // string Tag throws FormatException.
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            OpenLtV2DigitalInputForm(n);
        }
        private void LtBAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens blocks 1 through 7, covering both window kinds that OpenLtV2DigitalInputForm
            // routes by number.
            for (int n = 1; n <= 7; n++)
            {
                OpenLtV2DigitalInputForm(n);
            }
        }
        private void OpenLtV2DigitalInputForm(int Index)
        {
            // Blocks 1-5 share one window class and 6-7 another, both keyed by the unchanged block
            // number, so block 6 is checked as FormBFreqInput with index 6. Numbers outside 1-7
            // are ignored.
            if (Index >= 1 && Index <= 5)
            {
                if (!this.IsFormAlreadyOpen("FormBDigitalInput", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormBDigitalInput(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
            else if (Index >= 6 && Index <= 7)
            {
                if (!this.IsFormAlreadyOpen("FormBFreqInput", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormBFreqInput(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void LtCAnalogInputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            OpenLtV2AnalogInputForm(n);
        }
        private void LtCAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Four analog input blocks; the loop bound matches the 1-4 range accepted by
            // OpenLtV2AnalogInputForm.
            for (int n = 1; n <= 4; n++)
            {
                OpenLtV2AnalogInputForm(n);
            }
        }
        private void OpenLtV2AnalogInputForm(int Index)
        {
            // Any index outside 1-4, including the 0 produced from a null Tag, opens nothing.
            if (Index >= 1 && Index <= 4)
            {
                if (!this.IsFormAlreadyOpen("FormCAnalogInput", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormCAnalogInput(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void LtDDigitalOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            OpenLtV2DigitalOutputForm(n);
        }
        private void LtDAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loops 1-6 so every output kind below is reached: two relays, the two separate
            // frequency/digital outputs and two LEDs.
            for (int n = 1; n <= 6; n++)
            {
                OpenLtV2DigitalOutputForm(n);
            }
        }
        private void OpenLtV2DigitalOutputForm(int Index)
        {
            // Blocks 1-2 are relays and 5-6 LEDs, each keyed by block number; blocks 3 and 4 each
            // have their own class built without an index, so they are checked with index 0.
            if (Index >= 1 && Index <= 2)
            {
                if (!this.IsFormAlreadyOpen("FormDRelayOutput", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormDRelayOutput(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
            else if (Index == 3)
            {
                if (!this.IsFormAlreadyOpen("FormDFreqDigOutput1", 0))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormDFreqDigOutput1(ObribexDevice) { MdiParent = this }).Show();
                }
            }
            else if (Index == 4)
            {
                if (!this.IsFormAlreadyOpen("FormDFreqDigOutput2", 0))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormDFreqDigOutput2(ObribexDevice) { MdiParent = this }).Show();
                }
            }
            else if (Index >= 5 && Index <= 6)
            {
                if (!this.IsFormAlreadyOpen("FormDLedOutput", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormDLedOutput(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void LtEAnalogOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            OpenLtV2AnalogOutputForm(n);
        }
        private void LtEAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int n = 1; n <= 2; n++)
            {
                OpenLtV2AnalogOutputForm(n);
            }
        }
        private void OpenLtV2AnalogOutputForm(int Index)
        {
            // Only blocks 1 and 2 exist; other numbers are ignored.
            if (Index >= 1 && Index <= 2)
            {
                if (!this.IsFormAlreadyOpen("FormEAnalogOutput", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormEAnalogOutput(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void LtH1StartStopLogicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened as a single window whatever block the tag carries, because
            // OpenAppropriateDeviceForm calls this handler directly for group H.
            if (!this.IsFormAlreadyOpen("FormHStartStopLogic", 0))
            {
                (new nsBelraTra.Forms.CortexLtV2.FormH1StartStopLogic(ObribexDevice) { MdiParent = this }).Show();
            }
        }

        //--
        private void LtJRampToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            OpenLtV2RampForm(n);
        }
        private void LtJAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int n = 1; n <= 2; n++)
            {
                OpenLtV2RampForm(n);
            }
        }
        private void OpenLtV2RampForm(int Index)
        {
            if (Index >= 1 && Index <= 2)
            {
                if (!this.IsFormAlreadyOpen("FormJRamp", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormJRamp(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void ltK1FaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This K1 window is reached only from the menu; OpenAppropriateDeviceForm has no group
            // K case for Cortex LT V2.
            if (!this.IsFormAlreadyOpen("FormK1Faults", 0))
            {
                (new nsBelraTra.Forms.CortexLtV2.FormK1Faults(ObribexDevice) { MdiParent = this }).Show();
            }
        }

        //--
        private void LtLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            OpenLtV2ApplicationForm(n);
        }
        private void LtLAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Blocks 1-9 lead to eight window classes, because 6 and 7 share the PID class.
            for (int n = 1; n <= 9; n++)
            {
                OpenLtV2ApplicationForm(n);
            }
        }
        private void OpenLtV2ApplicationForm(int Index)
        {
            // Each application block has its own window keyed with index 0, except the PID pair;
            // an index outside 1-9 matches no case and does nothing.
            switch (Index)
            {
                case 1:
                    if (!this.IsFormAlreadyOpen("FormL1LengthCalculator", 0))
                    {
                        (new nsBelraTra.Forms.CortexLtV2.FormL1LengthCalculator(ObribexDevice) { MdiParent = this }).Show();
                    }
                    break;
                case 2:
                    if (!this.IsFormAlreadyOpen("FormL2DiaCalculator", 0))
                    {
                        (new nsBelraTra.Forms.CortexLtV2.FormL2DiaCalculator(ObribexDevice) { MdiParent = this }).Show();
                    }
                    break;
                case 3:
                    if (!this.IsFormAlreadyOpen("FormL3RollSpeedCalculator", 0))
                    {
                        (new nsBelraTra.Forms.CortexLtV2.FormL3RollSpeedCalculator(ObribexDevice) { MdiParent = this }).Show();
                    }
                    break;
                case 4:
                    if (!this.IsFormAlreadyOpen("FormL4TaperTensionCalculator", 0))
                    {
                        (new nsBelraTra.Forms.CortexLtV2.FormL4TaperTensionCalculator(ObribexDevice) { MdiParent = this }).Show();
                    }
                    break;
                case 5:
                    if (!this.IsFormAlreadyOpen("FormL5CTCW", 0))
                    {
                        (new nsBelraTra.Forms.CortexLtV2.FormL5CTCW(ObribexDevice) { MdiParent = this }).Show();
                    }
                    break;
                case 6:
                case 7:
                    // Block 6 becomes PID 1 and block 7 PID 2 (Index - 5), and that same number is
                    // used both for the open check and for the constructor.
                    if (!this.IsFormAlreadyOpen("FormL67Pid", Index - 5))
                    {
                        (new nsBelraTra.Forms.CortexLtV2.FormL67Pid(ObribexDevice, Index - 5) { MdiParent = this }).Show();
                    }
                    break;
                case 8:
                    if (!this.IsFormAlreadyOpen("FormL8TurretLogic", 0))
                    {
                        (new nsBelraTra.Forms.CortexLtV2.FormL8TurretLogic(ObribexDevice) { MdiParent = this }).Show();
                    }
                    break;
                case 9:
                    if (!this.IsFormAlreadyOpen("FormL9BrakeLetoffLogic", 0))
                    {
                        (new nsBelraTra.Forms.CortexLtV2.FormL9BrakeLetoffLogic(ObribexDevice) { MdiParent = this }).Show();
                    }
                    break;
            }
        }

        //--
        private void LtMThresholdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            OpenLtV2ThresholdForm(n);
        }
        private void LtMAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int n = 1; n <= 4; n++)
            {
                OpenLtV2ThresholdForm(n);
            }
        }
        private void OpenLtV2ThresholdForm(int Index)
        {
            // The block number goes to both the open check and the window, so thresholds 1-4 are
            // tracked separately; other numbers are ignored.
            if (Index >= 1 && Index <= 4)
            {
                if (!this.IsFormAlreadyOpen("FormMThreshold", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormMThreshold(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void LtNTimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            OpenLtV2TimerForm(n);
        }
        private void LtNAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int n = 1; n <= 4; n++)
            {
                OpenLtV2TimerForm(n);
            }
        }
        private void OpenLtV2TimerForm(int Index)
        {
            if (Index >= 1 && Index <= 4)
            {
                // Timer windows are keyed by block number 1-4 in the same way as thresholds.
                if (!this.IsFormAlreadyOpen("FormNTimer", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormNTimer(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void LtOLogicGateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            OpenLtV2LogicGateForm(n);
        }
        private void LtOAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int n = 1; n <= 4; n++)
            {
                OpenLtV2LogicGateForm(n);
            }
        }
        private void OpenLtV2LogicGateForm(int Index)
        {
            if (Index >= 1 && Index <= 4)
            {
                // Logic gate blocks 1-4 follow the same range check and keying as timers.
                if (!this.IsFormAlreadyOpen("FormOLogicGate", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormOLogicGate(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void LtpSwitchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);

            OpenLtV2SwitchForm(n);
        }
        private void pAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Loops 1-6: blocks 1-4 open switch windows and 5-6 reference select windows.
            for (int n = 1; n <= 6; n++)
            {
                OpenLtV2SwitchForm(n);
            }
        }
        private void OpenLtV2SwitchForm(int Index)
        {
            // Blocks 1-4 are switches and 5-6 reference selectors; the selector window keeps the
            // raw block number 5 or 6 as its index, not 1 or 2.
            if (Index >= 1 && Index <= 4)
            {
                if (!this.IsFormAlreadyOpen("FormPSwitch", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormPSwitch(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
            else if (Index >= 5 && Index <= 6)
            {
                if (!this.IsFormAlreadyOpen("FormPRefSelect", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormPRefSelect(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void LtqInternalLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);

            OpenLtV2InternalLinksForm(n);
        }
        private void LtqAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Three internal link blocks, matching the 1-3 range accepted by
            // OpenLtV2InternalLinksForm.
            for (int n = 1; n <= 3; n++)
            {
                OpenLtV2InternalLinksForm(n);
            }
        }
        private void OpenLtV2InternalLinksForm(int Index)
        {
            if (Index >= 1 && Index <= 3)
            {
                if (!this.IsFormAlreadyOpen("FormQInternalLinks", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormQInternalLinks(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void LtrComToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            OpenLtV2CommsForm(n);
        }
        private void LtrAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loops over all four comms blocks, so block 2 opens the Ethernet window and blocks 1,
            // 3 and 4 the shared comms window.
            for (int n = 1; n <= 4; n++)
            {
                OpenLtV2CommsForm(n);
            }
        }
        private void OpenLtV2CommsForm(int Index)
        {
            if (Index >= 1 && Index <= 4)
            {
                // Block 2 has its own window built without an index and checked with 0; blocks 1,
                // 3 and 4 share FormRCom keyed by their block number.
                if (Index == 2)
                {
                    if (!this.IsFormAlreadyOpen("FormR2Ethernet", 0))
                    {
                        (new nsBelraTra.Forms.CortexLtV2.FormR2Ethernet(ObribexDevice) { MdiParent = this }).Show();
                    }
                }
                else
                {
                    if (!this.IsFormAlreadyOpen("FormRCom", Index))
                    {
                        (new nsBelraTra.Forms.CortexLtV2.FormRCom(ObribexDevice, Index) { MdiParent = this }).Show();
                    }
                }
            }
        }

        //--
        private void LtT1SystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened for group T from OpenAppropriateDeviceForm whatever block the tag carries.
            if (!this.IsFormAlreadyOpen("FormTSystem", 0))
            {
                (new nsBelraTra.Forms.CortexLtV2.FormTSystem(ObribexDevice) { MdiParent = this }).Show();
            }
        }

        //--
        private void LtUAuxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);

            OpenLtV2AuxGenForm(n);
        }
        private void LtUAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int n = 1; n <= 2; n++)
            {
                OpenLtV2AuxGenForm(n);
            }
        }
        private void OpenLtV2AuxGenForm(int Index)
        {
            // Only block 1 is tested; every other number, including 0 from a null Tag, opens the
            // general window. Example: block 2 and block 9 both reach FormU2General.
            if (Index == 1)
            {
                if (!this.IsFormAlreadyOpen("FormU1Auxiliary", 0))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormU1Auxiliary(ObribexDevice) { MdiParent = this }).Show();
                }
            }
            else
            {
                if (!this.IsFormAlreadyOpen("FormU2General", 0))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormU2General(ObribexDevice) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void LtySumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);

            OpenLtV2SumForm(n);
        }
        private void LtyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int n = 1; n <= 2; n++)
            {
                OpenLtV2SumForm(n);
            }
        }
        private void OpenLtV2SumForm(int Index)
        {
            // Sum blocks 1 and 2; reached from OpenAppropriateDeviceForm through group Y, which
            // only the Cortex LT V2 branch handles.
            if (Index >= 1 && Index <= 2)
            {
                if (!this.IsFormAlreadyOpen("FormYSum", Index))
                {
                    (new nsBelraTra.Forms.CortexLtV2.FormYSum(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void Ltz1ProcessingOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The processing order window takes no block number and has no case in
            // OpenAppropriateDeviceForm.
            if (!this.IsFormAlreadyOpen("FormZProcessingOrder", 0))
            {
                (new nsBelraTra.Forms.CortexLtV2.FormProcessingOrder(ObribexDevice) { MdiParent = this }).Show();
            }
        }


        private void ltCheckoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The checkout window receives the main form itself instead of ObribexDevice.
            if (!this.IsFormAlreadyOpen("FormCheckoutMain", 0))
            {
                (new nsBelraTra.Forms.CortexLtV2.Checkout.FormCheckoutMain(this) { MdiParent = this }).Show();
            }
        }

        private void notesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Notes window comes from the shared Forms namespace rather than a product-specific
            // one.
            if (!this.IsFormAlreadyOpen("FormNotes", 0))
            {
                (new nsBelraTra.Forms.FormNotes(ObribexDevice) { MdiParent = this }).Show();
            }
        }
       
        private void ltSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting the wait cursor and calling DoEvents lets the cursor change show before the
            // polling loop starts.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            // Writing 1 to parameter 00703 requests the save; progress is then read back from
            // parameter 00704, where the code treats 2 as success.
            ObribexDevice["00703"].Value = 1;

            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            // Polls until 00704 reaches 2 or more, or 5000 ms pass; DoEvents keeps the window
            // processing messages, user input included, during the wait. The stopwatch only bounds
            // this loop.
            while (ObribexDevice["00704"].Value < 2 && stopWatch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
            }
            stopWatch.Stop();

            Cursor.Current = Cursors.Default;
            Application.DoEvents();

            // Only an exact 2 counts as success: a timeout, or a value above 2 that ended the loop
            // early (for example 3), both report failure.
            if (ObribexDevice["00704"].Value == 2)
            {
                MessageBox.Show(this, "Save Successful!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, "Save Failure!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// There is no already-open check here, so each click creates another oscilloscope window.
        /// </summary>
        private void oscilloscopeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            (new nsBelraTra.Forms.FormOscilloscope(ObribexDevice) { MdiParent = this }).Show();
        }

        private void epQuickStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Quick status uses the Elite Pro window class, whichever device is connected.
            if (!this.IsFormAlreadyOpen("FormQuickStatus", 0))
            {
                (new nsBelraTra.Forms.ElitePro.FormQuickStatus(ObribexDevice) { MdiParent = this }).Show();
            }
        }

        private void ParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current checkout-mode flag is passed only when a new window is created; if the
            // check finds one open, nothing new is made and the flag is not passed again.
            if (!this.IsFormAlreadyOpen("FormParameters", 0))
            {
                (new nsBelraTra.Forms.FormParameters(ObribexDevice, InCheckoutMode) { MdiParent = this }).Show();
            }
        }
        #endregion

        //==================================================================================
        // Trooper Pro - Open Forms
        //==================================================================================
        #region Trooper Pro

        private void tpA1OptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same name and index 0 as the Cortex LT V2 options check; the window created
            // here comes from the TrooperPro namespace.
            if (!this.IsFormAlreadyOpen("FormA1Options", 0))
            {
                (new nsBelraTra.Forms.TrooperPro.FormA1Options(ObribexDevice) { MdiParent = this }).Show();
            }
        }

        //--
        private void tpBAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loops 1-6: five digital input blocks and the single frequency input, which
            // tpBOpenDigitalInputForm routes by number.
            for (int n = 1; n <= 6; n++)
            {
                tpBOpenDigitalInputForm(n);
            }
        }
        private void tpBdigitalInputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int n = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);

            tpBOpenDigitalInputForm(n);
        }
        private void tpB6FrequencyInputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fixed block 6 selects the frequency input window without reading the menu item's
            // Tag.
            tpBOpenDigitalInputForm(6);
        }
        private void tpBOpenDigitalInputForm(int Index)
        {
            // Blocks 1-5 use the digital input window keyed by block number; block 6 opens the
            // frequency input window keyed with 0, and any other number does nothing.
            if (Index >= 1 && Index <= 5)
            {
                if (!this.IsFormAlreadyOpen("FormBDigitalInput", Index))
                {
                    (new nsBelraTra.Forms.TrooperPro.FormBDigitalInput(ObribexDevice, Index) { MdiParent = this }).Show();
                }
            }
            else if (Index == 6)
            {
                if (!this.IsFormAlreadyOpen("FormB6FreqInput", 0))
                {
                    (new nsBelraTra.Forms.TrooperPro.FormB6FreqInput(ObribexDevice) { MdiParent = this }).Show();
                }
            }
        }

        //--
        private void tpCAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Two analog input blocks, each opened through tpCOpenAnalogInputForm.
            for (int n = 1; n <= 2; n++)
            {
                tpCOpenAnalogInputForm(n);
            }
        }
        #endregion
    }
}
