/*
 * Opens the Trooper Pro parameter windows C to U as child windows of this main form. Each menu
 * click handler picks a block number, either from the clicked item's Tag or as a fixed value, and
 * passes it to an opener for that letter. The opener drops numbers it does not know. It asks
 * IsFormAlreadyOpen whether a matching window exists and only builds a new one when the answer is
 * false. Every window receives the same ObribexDevice, and numbered families also receive their
 * index. The "All" handlers call the same opener for every valid number, so windows that are
 * already open are skipped, not duplicated.
 */
using System;
using System.Windows.Forms;

namespace nsBelraTra
{
    public partial class MDIFormMain : System.Windows.Forms.Form
    {
        //==================================================================================
        // Trooper Pro - Open Forms (C to U; A and B are in MDIFormMain.CortexLtMenu.cs)
        //==================================================================================
        // The menu items that share a handler are told apart by their Tag (1, 2...). Each opener
        // ignores a number outside its own range, so OpenAppropriateDeviceForm may pass any block
        // number. The form names are qualified, as in MDIFormMain.CortexLtMenu.cs, because the families share
        // form names.

        private void tpCAnalogInputToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Tag is an object, so Convert.ToInt16 turns a string "2" or a boxed number into 2,
            // and a null Tag into 0, which the opener then ignores. A non-numeric Tag throws
            // FormatException and one outside the Int16 range throws OverflowException. The cast
            // requires that this handler is wired only to ToolStripMenuItem senders.
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            // The number is passed on unchecked; the range test lives in the opener so that menu
            // clicks and other callers share one rule.
            tpCOpenAnalogInputForm(Index);
        }

        /// <summary>
        /// Both analog input windows use one form class, so the window is identified by its class
        /// name together with the index. For example, Index 2 opens a second FormCAnalogInput
        /// beside input 1.
        /// </summary>
        private void tpCOpenAnalogInputForm(int Index)
        {
            // Only analog inputs 1 and 2 exist; other numbers are ignored.
            if (Index >= 1 && Index <= 2)
            {
                // The index is part of the lookup, so an open input 1 does not stop input 2 from
                // opening, while a second click on input 1 creates nothing.
                if (!IsFormAlreadyOpen("FormCAnalogInput", Index))
                {
                    // Every Trooper Pro window is built on the same ObribexDevice held by this
                    // main form, so they all talk to the same device object.
                    nsBelraTra.Forms.TrooperPro.FormCAnalogInput form = new nsBelraTra.Forms.TrooperPro.FormCAnalogInput(ObribexDevice, Index);
                    // MdiParent must be set before Show so the window opens inside this form's
                    // client area; WinForms throws ArgumentException if this form is not an MDI
                    // container.
                    form.MdiParent = this;
                    // Show is non-modal and returns at once, so the menu stays usable while the
                    // window is open.
                    form.Show();
                }
            }
        }

        /// <summary>
        /// Opens relay outputs 1 and 2 in order. An output whose window is already open is left as
        /// it is, so repeated clicks only add the missing ones.
        /// </summary>
        private void tpDAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            for (int i = 1; i <= 2; i++)
            {
                tpDOpenDigitalOutputForm(i);
            }
        }

        private void tpDrelayOutputToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same Tag rule as the analog input handler: Tag "1" opens relay output 1, and a null
            // Tag becomes 0 and opens nothing.
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            tpDOpenDigitalOutputForm(Index);
        }

        private void tpDOpenDigitalOutputForm(int Index)
        {
            // Relay outputs 1 and 2 share one form class told apart by index.
            if (Index >= 1 && Index <= 2)
            {
                // Lookup by name plus index, so the two relay windows can be open side by side but
                // each only once.
                if (!IsFormAlreadyOpen("FormDRelayOutput", Index))
                {
                    // The index given here tells the shared form class which relay output it
                    // edits.
                    nsBelraTra.Forms.TrooperPro.FormDRelayOutput form = new nsBelraTra.Forms.TrooperPro.FormDRelayOutput(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }

        private void tpEanalogOutputToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // One handler serves every analog output item; the Tag value selects the output, for
            // example Tag 2 selects output 2.
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            tpEOpenAnalogOutputForm(Index);
        }

        private void tpEallToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Loop bound 2 matches the range accepted by tpEOpenAnalogOutputForm; changing one
            // without the other would either skip outputs or call the opener with numbers it
            // ignores.
            for (int i = 1; i <= 2; i++)
            {
                tpEOpenAnalogOutputForm(i);
            }
        }

        private void tpEOpenAnalogOutputForm(int Index)
        {
            // Indexes other than 1 and 2, including the 0 from a missing Tag, fall through and
            // open nothing.
            if (Index >= 1 && Index <= 2)
            {
                // Keyed by class name and index, as for the other numbered families.
                if (!IsFormAlreadyOpen("FormEAnalogOutput", Index))
                {
                    // The index is passed to the form so that one class can show either analog
                    // output.
                    nsBelraTra.Forms.TrooperPro.FormEAnalogOutput form = new nsBelraTra.Forms.TrooperPro.FormEAnalogOutput(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }

        /// <summary>
        /// One window holds the motor data blocks F1 to F3.
        /// </summary>
        private void tpF1MotorDataToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // No index is passed, so the name alone decides: at most one motor data window exists
            // at a time.
            if (!IsFormAlreadyOpen("FormF1MotorData"))
            {
                // Only the device is passed; the window has no block number of its own.
                nsBelraTra.Forms.TrooperPro.FormF1MotorData form = new nsBelraTra.Forms.TrooperPro.FormF1MotorData(ObribexDevice);
                form.MdiParent = this;
                form.Show();
            }
        }

        /// <summary>
        /// Opens the current loop window and then the velocity loop window; either call is skipped
        /// if its window is already open.
        /// </summary>
        private void tpGAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            tpGOpenControlLoopForm(1);
            tpGOpenControlLoopForm(2);
        }

        private void tpG1CurrentLoopToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // This item opens the current loop window with a fixed number and does not read its
            // Tag.
            tpGOpenControlLoopForm(1);
        }

        private void tpG2VelocityLoopToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The velocity loop item also uses a fixed number and does not read its Tag.
            tpGOpenControlLoopForm(2);
        }

        /// <summary>
        /// Each number maps to its own form class, so no index is passed to the forms. Numbers
        /// without a case have no default branch and do nothing.
        /// </summary>
        private void tpGOpenControlLoopForm(int Index)
        {
            switch (Index)
            {
                case 1:
                    // Because the class differs per case, the name-only lookup is enough to keep
                    // each loop window single.
                    if (!IsFormAlreadyOpen("FormG1CurrentLoop"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormG1CurrentLoop form = new nsBelraTra.Forms.TrooperPro.FormG1CurrentLoop(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 2:
                    // The check for case 2 is independent of case 1, so both loop windows may be
                    // open together.
                    if (!IsFormAlreadyOpen("FormG2VelocityLoop"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormG2VelocityLoop form = new nsBelraTra.Forms.TrooperPro.FormG2VelocityLoop(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
            }
        }

        private void tpHAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens the remote logic block, then the local logic block, each at most once.
            tpHOpenStartStopLogicForm(1);
            tpHOpenStartStopLogicForm(2);
        }

        private void tpH1RemoteLogicToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The H menu items use fixed numbers, like the G items.
            tpHOpenStartStopLogicForm(1);
        }

        private void tpH2LocalLogicToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            tpHOpenStartStopLogicForm(2);
        }

        /// <summary>
        /// Maps 1 and 2 to two distinct form classes; any other number leaves the screen unchanged.
        /// </summary>
        private void tpHOpenStartStopLogicForm(int Index)
        {
            switch (Index)
            {
                case 1:
                    // The names checked here must match the names IsFormAlreadyOpen finds for open
                    // windows, otherwise a second copy would be created on every click.
                    if (!IsFormAlreadyOpen("FormH1StartStopLogic"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormH1StartStopLogic form = new nsBelraTra.Forms.TrooperPro.FormH1StartStopLogic(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 2:
                    if (!IsFormAlreadyOpen("FormH2LocalLogic"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormH2LocalLogic form = new nsBelraTra.Forms.TrooperPro.FormH2LocalLogic(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
            }
        }

        private void tpIAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens the setpoints window, then the setpoint sum window.
            tpIOpenSetpointsForm(1);
            tpIOpenSetpointsForm(2);
        }

        private void tpI1SetpointsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            tpIOpenSetpointsForm(1);
        }

        private void tpI2SetpointSumToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            tpIOpenSetpointsForm(2);
        }

        /// <summary>
        /// Same layout as the G and H openers: one class per number, name-only lookup, and no
        /// default case.
        /// </summary>
        private void tpIOpenSetpointsForm(int Index)
        {
            switch (Index)
            {
                case 1:
                    if (!IsFormAlreadyOpen("FormI1Setpoints"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormI1Setpoints form = new nsBelraTra.Forms.TrooperPro.FormI1Setpoints(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 2:
                    // The setpoint sum window is tracked by its own name, independent of the
                    // setpoints window.
                    if (!IsFormAlreadyOpen("FormI2SetpointSum"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormI2SetpointSum form = new nsBelraTra.Forms.TrooperPro.FormI2SetpointSum(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
            }
        }

        private void tpJAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens both ramp windows; already open ramps are skipped by the opener.
            for (int i = 1; i <= 2; i++)
            {
                tpJOpenRampForm(i);
            }
        }

        private void tpJRampToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The Tag selects the ramp, for example Tag 1 selects ramp 1.
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            tpJOpenRampForm(Index);
        }

        private void tpJOpenRampForm(int Index)
        {
            // Ramps 1 and 2 share one form class told apart by index.
            if (Index >= 1 && Index <= 2)
            {
                // Name plus index lets ramp 1 and ramp 2 be open at once.
                if (!IsFormAlreadyOpen("FormJRamp", Index))
                {
                    // The index passed here tells the shared FormJRamp class which ramp it shows.
                    nsBelraTra.Forms.TrooperPro.FormJRamp form = new nsBelraTra.Forms.TrooperPro.FormJRamp(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }

        private void tpKAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Bound 4 matches the four cases in tpKOpenFaultLogicForm, so one click opens options,
            // status, log and capture in that order.
            for (int i = 1; i <= 4; i++)
            {
                tpKOpenFaultLogicForm(i);
            }
        }

        private void tpKFaultLogicToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // One handler serves all fault items; the Tag picks the case, for example Tag 3 picks
            // the fault log and Tag 5 picks nothing.
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            tpKOpenFaultLogicForm(Index);
        }

        /// <summary>
        /// The Tag chooses among four separate form classes, not indexes of one class, so no index
        /// reaches the forms.
        /// </summary>
        private void tpKOpenFaultLogicForm(int Index)
        {
            switch (Index)
            {
                case 1:
                    if (!IsFormAlreadyOpen("FormK1FaultOptions"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormK1FaultOptions form = new nsBelraTra.Forms.TrooperPro.FormK1FaultOptions(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 2:
                    if (!IsFormAlreadyOpen("FormK2FaultStatus"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormK2FaultStatus form = new nsBelraTra.Forms.TrooperPro.FormK2FaultStatus(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 3:
                    // The fault log window is one of four separate singletons in this family.
                    if (!IsFormAlreadyOpen("FormK3FaultLog"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormK3FaultLog form = new nsBelraTra.Forms.TrooperPro.FormK3FaultLog(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 4:
                    if (!IsFormAlreadyOpen("FormK4FaultCapture"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormK4FaultCapture form = new nsBelraTra.Forms.TrooperPro.FormK4FaultCapture(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
            }
        }

        private void tpLAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Bound 7 matches cases 1 to 7 of tpLOpenApplicationsForm; a new case needs a higher
            // bound here as well.
            for (int i = 1; i <= 7; i++)
            {
                tpLOpenApplicationsForm(i);
            }
        }

        private void tpLApplicationsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The Tag picks one of the seven application windows, for example Tag 6 opens
            // FormL6Mop.
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            tpLOpenApplicationsForm(Index);
        }

        /// <summary>
        /// Seven distinct classes share one Tag-driven handler; numbers outside 1 to 7 match no
        /// case and do nothing.
        /// </summary>
        private void tpLOpenApplicationsForm(int Index)
        {
            switch (Index)
            {
                case 1:
                    if (!IsFormAlreadyOpen("FormL1AuxPid"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormL1AuxPid form = new nsBelraTra.Forms.TrooperPro.FormL1AuxPid(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 2:
                    if (!IsFormAlreadyOpen("FormL2DiaCalculator"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormL2DiaCalculator form = new nsBelraTra.Forms.TrooperPro.FormL2DiaCalculator(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 3:
                    if (!IsFormAlreadyOpen("FormL3RollSpeedCalculator"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormL3RollSpeedCalculator form = new nsBelraTra.Forms.TrooperPro.FormL3RollSpeedCalculator(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 4:
                    if (!IsFormAlreadyOpen("FormL4TaperTensionCalculator"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormL4TaperTensionCalculator form = new nsBelraTra.Forms.TrooperPro.FormL4TaperTensionCalculator(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 5:
                    if (!IsFormAlreadyOpen("FormL5CTCW"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormL5CTCW form = new nsBelraTra.Forms.TrooperPro.FormL5CTCW(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 6:
                    if (!IsFormAlreadyOpen("FormL6Mop"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormL6Mop form = new nsBelraTra.Forms.TrooperPro.FormL6Mop(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 7:
                    if (!IsFormAlreadyOpen("FormL7TorqueTaper"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormL7TorqueTaper form = new nsBelraTra.Forms.TrooperPro.FormL7TorqueTaper(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
            }
        }

        private void tpMAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens threshold windows 1 to 6, the same range the opener accepts.
            for (int i = 1; i <= 6; i++)
            {
                tpMOpenThresholdForm(i);
            }
        }

        private void tpMThresholdToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The Tag gives the threshold number, for example Tag 4 opens threshold 4.
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            tpMOpenThresholdForm(Index);
        }

        private void tpMOpenThresholdForm(int Index)
        {
            if (Index >= 1 && Index <= 6)
            {
                // Keyed by name and index, so up to six threshold windows of one class can be open
                // together.
                if (!IsFormAlreadyOpen("FormMThreshold", Index))
                {
                    nsBelraTra.Forms.TrooperPro.FormMThreshold form = new nsBelraTra.Forms.TrooperPro.FormMThreshold(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }

        private void tpNAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens timers 1 to 6, matching the opener's range check.
            for (int i = 1; i <= 6; i++)
            {
                tpNOpenTimerForm(i);
            }
        }

        private void tpNTimerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The Tag gives the timer number; a null Tag becomes 0 and is dropped by the range
            // check.
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            tpNOpenTimerForm(Index);
        }

        private void tpNOpenTimerForm(int Index)
        {
            if (Index >= 1 && Index <= 6)
            {
                // Name plus index keeps each timer window single while allowing all six at once.
                if (!IsFormAlreadyOpen("FormNTimer", Index))
                {
                    nsBelraTra.Forms.TrooperPro.FormNTimer form = new nsBelraTra.Forms.TrooperPro.FormNTimer(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }

        private void tpOAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens logic gates 1 to 6 in ascending order.
            for (int i = 1; i <= 6; i++)
            {
                tpOOpenLogicGateForm(i);
            }
        }

        private void tpOLogicGateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The Tag selects the logic gate number passed to the opener.
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            tpOOpenLogicGateForm(Index);
        }

        private void tpOOpenLogicGateForm(int Index)
        {
            if (Index >= 1 && Index <= 6)
            {
                // Each gate number has its own window of the shared FormOLogicGate class.
                if (!IsFormAlreadyOpen("FormOLogicGate", Index))
                {
                    nsBelraTra.Forms.TrooperPro.FormOLogicGate form = new nsBelraTra.Forms.TrooperPro.FormOLogicGate(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }

        private void tpPAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens switches 1 to 6; the bound must stay equal to the opener's upper limit.
            for (int i = 1; i <= 6; i++)
            {
                tpPOpenSwitchForm(i);
            }
        }

        private void tpPSwitchToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The Tag gives the switch number, for example Tag 5 opens switch 5.
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            tpPOpenSwitchForm(Index);
        }

        private void tpPOpenSwitchForm(int Index)
        {
            if (Index >= 1 && Index <= 6)
            {
                // Lookup by name and index, as for the other numbered families.
                if (!IsFormAlreadyOpen("FormPSwitch", Index))
                {
                    nsBelraTra.Forms.TrooperPro.FormPSwitch form = new nsBelraTra.Forms.TrooperPro.FormPSwitch(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }

        private void tpQAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // There are only three internal link groups, so this loop stops at 3, unlike the
            // six-block families above.
            for (int i = 1; i <= 3; i++)
            {
                tpQOpenInternalLinksForm(i);
            }
        }

        private void tpQInternalLinkGroupToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The Tag selects the link group; values above 3 are ignored by the opener.
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            tpQOpenInternalLinksForm(Index);
        }

        private void tpQOpenInternalLinksForm(int Index)
        {
            // Accepts 1 to 3; for example Tag 4 falls outside the range and opens nothing.
            if (Index >= 1 && Index <= 3)
            {
                // Each link group number gets its own instance of the shared FormQInternalLinks
                // class.
                if (!IsFormAlreadyOpen("FormQInternalLinks", Index))
                {
                    nsBelraTra.Forms.TrooperPro.FormQInternalLinks form = new nsBelraTra.Forms.TrooperPro.FormQInternalLinks(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }

        private void tpRAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens the port A window, then the port B window.
            tpROpenCommunicationsForm(1);
            tpROpenCommunicationsForm(2);
        }

        private void tpR1PortAUSBToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            tpROpenCommunicationsForm(1);
        }

        private void tpR2PortBOptionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            tpROpenCommunicationsForm(2);
        }

        /// <summary>
        /// Two distinct form classes, one per port; numbers other than 1 and 2 do nothing.
        /// </summary>
        private void tpROpenCommunicationsForm(int Index)
        {
            switch (Index)
            {
                case 1:
                    if (!IsFormAlreadyOpen("FormR1PortA"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormR1PortA form = new nsBelraTra.Forms.TrooperPro.FormR1PortA(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 2:
                    if (!IsFormAlreadyOpen("FormR2PortB"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormR2PortB form = new nsBelraTra.Forms.TrooperPro.FormR2PortB(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
            }
        }

        private void tpS1ZeroSpeedToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Single window with no index; a second click leaves the open one alone.
            if (!IsFormAlreadyOpen("FormS1ZeroSpeed"))
            {
                nsBelraTra.Forms.TrooperPro.FormS1ZeroSpeed form = new nsBelraTra.Forms.TrooperPro.FormS1ZeroSpeed(ObribexDevice);
                form.MdiParent = this;
                form.Show();
            }
        }

        private void tpTAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens the system status window, then the system options window.
            tpTOpenSystemForm(1);
            tpTOpenSystemForm(2);
        }

        private void tpT1SystemStatusToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            tpTOpenSystemForm(1);
        }

        private void tpT2SystemOptionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            tpTOpenSystemForm(2);
        }

        /// <summary>
        /// Same fixed-number pattern as the R opener: one class per case, no default branch.
        /// </summary>
        private void tpTOpenSystemForm(int Index)
        {
            switch (Index)
            {
                case 1:
                    if (!IsFormAlreadyOpen("FormT1SystemStatus"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormT1SystemStatus form = new nsBelraTra.Forms.TrooperPro.FormT1SystemStatus(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 2:
                    if (!IsFormAlreadyOpen("FormT2SystemOptions"))
                    {
                        nsBelraTra.Forms.TrooperPro.FormT2SystemOptions form = new nsBelraTra.Forms.TrooperPro.FormT2SystemOptions(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
            }
        }

        private void tpU1AuxiliaryToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Single auxiliary window, looked up by name only, like the S1 window above.
            if (!IsFormAlreadyOpen("FormU1Auxiliary"))
            {
                nsBelraTra.Forms.TrooperPro.FormU1Auxiliary form = new nsBelraTra.Forms.TrooperPro.FormU1Auxiliary(ObribexDevice);
                form.MdiParent = this;
                form.Show();
            }
        }
    }
}
