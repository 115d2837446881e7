/*
 * Menu and toolbar handlers for the MDI main window: they open device parameter forms as child
 * windows, open and save parameter files, and send a few one-off commands to the connected device.
 * Each form opener maps a menu index, often read from the menu item's Tag, to a child form class.
 * It skips the form when IsFormAlreadyOpen reports a match; otherwise it builds the form around
 * the shared ObribexDevice and shows it inside this window. Opening a file runs ValidateFileClose,
 * optional online and run-mode checks and a file dialog; if no device exists it creates one from
 * the file's XML header, then calls OpenValidFile, which calls OpenFile. The open, save and close
 * paths keep FullPathFilename, the title bar and ObribexDevice.FileNeedsSaving in step.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;

using System.Runtime.InteropServices;


namespace nsBelraTra 
{
    public partial class MDIFormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the menu index from the clicked item's Tag. A null Tag converts to 0, which
        /// matches no case, and a non-numeric string throws, so each fault logic item's Tag must
        /// hold its number, 1 to 4.
        /// </summary>
        private void epKFaultLogicToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int Index = (Convert.ToInt16(((ToolStripMenuItem)sender).Tag));
            epKOpenFaultLogicForm(Index);
        }

        /// <summary>
        /// Maps index 1 to 4 onto the options, status, log and capture fault forms; any other index
        /// falls through the switch and opens nothing. Each case builds a new child only when no
        /// form of that name is reported open, so repeated clicks do not stack duplicates.
        /// </summary>
        private void epKOpenFaultLogicForm(int Index)
        {
            switch (Index)
            {
                case 1:
                    if (!IsFormAlreadyOpen("FormK1FaultOptions"))
                    {
                        // The child gets the shared device object, so it works on the same
                        // parameter set as every other open form.
                        nsBelraTra.Forms.ElitePro.FormK1FaultOptions form = new nsBelraTra.Forms.ElitePro.FormK1FaultOptions(ObribexDevice);
                        // Setting MdiParent before Show makes the form appear inside this window
                        // instead of as a separate top-level window.
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 2:
                    if (!IsFormAlreadyOpen("FormK2FaultStatus"))
                    {
                        nsBelraTra.Forms.ElitePro.FormK2FaultStatus form = new nsBelraTra.Forms.ElitePro.FormK2FaultStatus(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 3:
                    if (!IsFormAlreadyOpen("FormK3FaultLog"))
                    {
                        nsBelraTra.Forms.ElitePro.FormK3FaultLog form = new nsBelraTra.Forms.ElitePro.FormK3FaultLog(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 4:
                    if (!IsFormAlreadyOpen("FormK4FaultCapture"))
                    {
                        nsBelraTra.Forms.ElitePro.FormK4FaultCapture form = new nsBelraTra.Forms.ElitePro.FormK4FaultCapture(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
            }
        }
        /// <summary>
        /// Opens application forms 1 through 6 unconditionally, then form 7 only when parameter
        /// T1.04 reads 323 or more; a value of 322, for example, leaves the torque taper form
        /// closed. The opener skips forms that are already open, so this item can be clicked
        /// repeatedly.
        /// </summary>
        private void epLAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            epLOpenApplicationsForm(1);
            epLOpenApplicationsForm(2);
            epLOpenApplicationsForm(3);
            epLOpenApplicationsForm(4);
            epLOpenApplicationsForm(5);
            epLOpenApplicationsForm(6);
            // Reading Params means ObribexDevice must be non-null when this item is clicked.
            if (ObribexDevice.Params["T1.04"].Value >= 323)
            {
                epLOpenApplicationsForm(7);
            }
        }
        private void epLApplicationsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            epLOpenApplicationsForm(Index);
        }

        /// <summary>
        /// Index 1 builds the auxiliary PID form from the ElitePro namespace, while 2 to 7 come
        /// from the ElitePro.L namespace; in every case the open check uses the bare class name.
        /// Indices outside 1 to 7 open nothing.
        /// </summary>
        private void epLOpenApplicationsForm(int Index)
        {
            switch (Index)
            {
                case 1:
                    if (!IsFormAlreadyOpen("FormL1AuxPid"))
                    {
                        nsBelraTra.Forms.ElitePro.FormL1AuxPid form = new nsBelraTra.Forms.ElitePro.FormL1AuxPid(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 2:
                    if (!IsFormAlreadyOpen("FormL2DiaCalculator"))
                    {
                        nsBelraTra.Forms.ElitePro.L.FormL2DiaCalculator form = new nsBelraTra.Forms.ElitePro.L.FormL2DiaCalculator(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 3:
                    if (!IsFormAlreadyOpen("FormL3RollSpeedCalculator"))
                    {
                        nsBelraTra.Forms.ElitePro.L.FormL3RollSpeedCalculator form = new nsBelraTra.Forms.ElitePro.L.FormL3RollSpeedCalculator(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 4:
                    if (!IsFormAlreadyOpen("FormL4TaperTensionCalculator"))
                    {
                        nsBelraTra.Forms.ElitePro.L.FormL4TaperTensionCalculator form = new nsBelraTra.Forms.ElitePro.L.FormL4TaperTensionCalculator(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 5:
                    if (!IsFormAlreadyOpen("FormL5CTCW"))
                    {
                        nsBelraTra.Forms.ElitePro.L.FormL5CTCW form = new nsBelraTra.Forms.ElitePro.L.FormL5CTCW(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 6:
                    if (!IsFormAlreadyOpen("FormL6Mop"))
                    {
                        nsBelraTra.Forms.ElitePro.L.FormL6Mop form = new nsBelraTra.Forms.ElitePro.L.FormL6Mop(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 7:
                    if (!IsFormAlreadyOpen("FormL7TorqueTaper"))
                    {
                        nsBelraTra.Forms.ElitePro.L.FormL7TorqueTaper form = new nsBelraTra.Forms.ElitePro.L.FormL7TorqueTaper(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
            }
        }
        /// <summary>
        /// Loops over all eight threshold indices. The Int16 counter widens to the int parameter,
        /// and the opener sends 1 to 6 and 7 to 8 to different form classes.
        /// </summary>
        private void epMAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            for (Int16 i = 1; i <= 8; i++)
            {
                epMOpenThresholdForm(i);
            }
        }
        private void epMThresholdToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            epMOpenThresholdForm(Index);
        }

        /// <summary>
        /// Splits the range: 1 to 6 build FormMThreshold and 7 to 8 build FormMThresholdLatch, and
        /// each receives the unchanged index, so index 7 reaches the latch form as 7, not 1.
        /// Anything outside 1 to 8 does nothing.
        /// </summary>
        private void epMOpenThresholdForm(int Index)
        {
            if (Index >= 1 && Index <= 6)
            {
                // The check combines name and index, so threshold 2 can open while threshold 1 is
                // showing, but a second threshold 1 cannot.
                if (!IsFormAlreadyOpen("FormMThreshold", Index))
                {
                    nsBelraTra.Forms.ElitePro.FormMThreshold form = new nsBelraTra.Forms.ElitePro.FormMThreshold(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
            else if (Index >= 7 && Index <= 8)
            {
                if (!IsFormAlreadyOpen("FormMThresholdLatch", Index))
                {
                    nsBelraTra.Forms.ElitePro.FormMThresholdLatch form = new nsBelraTra.Forms.ElitePro.FormMThresholdLatch(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }
        /// <summary>
        /// Sends timers 1 to 6 through the opener, which skips any index whose form is already
        /// showing.
        /// </summary>
        private void epNAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            for (Int16 i = 1; i <= 6; i++)
            {
                epNOpenTimerForm(i);
            }
        }
        private void epNTimerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            epNOpenTimerForm(Index);
        }

        /// <summary>
        /// Timer instances are numbered 1 to 6. The index both keys the open check and is passed to
        /// the form's constructor, so each timer gets its own window.
        /// </summary>
        private void epNOpenTimerForm(int Index)
        {
            if (Index >= 1 && Index <= 6)
            {
                if (!IsFormAlreadyOpen("FormNTimer", Index))
                {
                    nsBelraTra.Forms.ElitePro.FormNTimer form = new nsBelraTra.Forms.ElitePro.FormNTimer(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }
        private void epOAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            for (Int16 i = 1; i <= 6; i++)
            {
                epOOpenLogicGateForm(i);
            }
        }
        private void epOLogicGateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            epOOpenLogicGateForm(Index);
        }

        /// <summary>
        /// Follows the same pattern as the timers: indices 1 to 6 each get their own logic gate
        /// form, keyed by name plus index, and other values are ignored.
        /// </summary>
        private void epOOpenLogicGateForm(int Index)
        {
            if (Index >= 1 && Index <= 6)
            {
                if (!IsFormAlreadyOpen("FormOLogicGate", Index))
                {
                    nsBelraTra.Forms.ElitePro.FormOLogicGate form = new nsBelraTra.Forms.ElitePro.FormOLogicGate(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }
        private void epPAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            for (Int16 i = 1; i <= 6; i++)
            {
                epPOpenSwitchForm(i);
            }
        }
        private void epPSwitchToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            epPOpenSwitchForm(Index);
        }


        /// <summary>
        /// Indices 1 to 6 each get their own switch form, keyed by name plus index; other values
        /// are ignored.
        /// </summary>
        private void epPOpenSwitchForm(int Index)
        {
            if (Index >= 1 && Index <= 6)
            {
                if (!IsFormAlreadyOpen("FormPSwitch", Index))
                {
                    nsBelraTra.Forms.ElitePro.FormPSwitch form = new nsBelraTra.Forms.ElitePro.FormPSwitch(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }
        private void epQAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            for (Int16 i = 1; i <= 6; i++)
            {
                epQOpenInternalLinksForm(i);
            }
        }
        private void epQInternalLinkGroupToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int Index = Convert.ToInt16(((ToolStripMenuItem)sender).Tag);
            epQOpenInternalLinksForm(Index);
        }

        /// <summary>
        /// Accepts only groups 1 to 3, each with its own window keyed by name plus index; any other
        /// index returns without opening a form.
        /// </summary>
        private void epQOpenInternalLinksForm(int Index)
        {
            if (Index >= 1 && Index <= 3)
            {
                if (!IsFormAlreadyOpen("FormQInternalLinks", Index))
                {
                    nsBelraTra.Forms.ElitePro.FormQInternalLinks form = new nsBelraTra.Forms.ElitePro.FormQInternalLinks(ObribexDevice, Index);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }

        /// <summary>
        /// Opens the three port forms in order A, B, C, each subject to its own already-open check.
        /// </summary>
        private void epRAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            epROpenCommunicationsForm(1);
            epROpenCommunicationsForm(2);
            epROpenCommunicationsForm(3);
        }

        private void epR1PortAUSBToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            epROpenCommunicationsForm(1);
        }

        private void epR2PortBKeypadToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            epROpenCommunicationsForm(2);
        }

        private void epR3PortC422485ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            epROpenCommunicationsForm(3);
        }

        /// <summary>
        /// Index 1 to 3 selects port A, B or C. Each case checks its own name string before
        /// constructing its form, and other indices open nothing.
        /// </summary>
        private void epROpenCommunicationsForm(int Index)
        {
            switch (Index)
            {
                case 1:
                    if (!IsFormAlreadyOpen("FormR1PortA"))
                    {
                        nsBelraTra.Forms.ElitePro.FormR1PortA form = new nsBelraTra.Forms.ElitePro.FormR1PortA(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 2:
                    if (!IsFormAlreadyOpen("FormR1PortB"))
                    {
                        nsBelraTra.Forms.ElitePro.FormR2PortB form = new nsBelraTra.Forms.ElitePro.FormR2PortB(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
                case 3:
                    if (!IsFormAlreadyOpen("FormR1PortC"))
                    {
                        nsBelraTra.Forms.ElitePro.FormR3PortC form = new nsBelraTra.Forms.ElitePro.FormR3PortC(ObribexDevice);
                        form.MdiParent = this;
                        form.Show();
                    }
                    break;
            }
        }

        /// <summary>
        /// Zero speed has a single form, so it opens directly without an index.
        /// </summary>
        private void epS1ZeroSpeedToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!IsFormAlreadyOpen("FormS1ZeroSpeed"))
            {
                nsBelraTra.Forms.ElitePro.FormS1ZeroSpeed form = new nsBelraTra.Forms.ElitePro.FormS1ZeroSpeed(ObribexDevice);
                form.MdiParent = this;
                form.Show();
            }

        }

        /// <summary>
        /// Opens system status, then system options, each only if not already open.
        /// </summary>
        private void epTAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            epTOpenSystemForm(1);
            epTOpenSystemForm(2);
        }

        private void epT1SystemStatusToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            epTOpenSystemForm(1);
        }
        private void epT2SystemOptionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            epTOpenSystemForm(2);
        }

        /// <summary>
        /// Index 1 shows system status and 2 shows system options; any other value is ignored.
        /// </summary>
        private void epTOpenSystemForm(int Index)
        {
            if (Index == 1)
            {
                if (!IsFormAlreadyOpen("FormT1SystemStatus"))
                {
                    nsBelraTra.Forms.ElitePro.FormT1SystemStatus form = new nsBelraTra.Forms.ElitePro.FormT1SystemStatus(ObribexDevice);
                    form.MdiParent = this;
                    form.Show();
                }
            }
            else if (Index == 2)
            {
                if (!IsFormAlreadyOpen("FormT2SystemOptions"))
                {
                    nsBelraTra.Forms.ElitePro.FormT2SystemOptions form = new nsBelraTra.Forms.ElitePro.FormT2SystemOptions(ObribexDevice);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }

        private void epU1AuxiliaryToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!IsFormAlreadyOpen("FormU1Auxiliary"))
            {
                nsBelraTra.Forms.ElitePro.FormU1Auxiliary form = new nsBelraTra.Forms.ElitePro.FormU1Auxiliary(ObribexDevice);
                form.MdiParent = this;
                form.Show();
            }
        }

        private void eliteProV3ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Nothing is torn down unless ValidateFileClose returns true. Clearing FullPathFilename
        /// afterwards leaves a later Save with no existing path to reuse.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Children are closed before the device is destroyed because each child form was built
            // around ObribexDevice.
            if (ValidateFileClose())
            {
                foreach (Form childForm in MdiChildren)
                {
                    childForm.Close();
                }
                DestroyDevice();
                // File.Exists is false for an empty path, so a later SaveFile falls back to the
                // save dialog.
                FullPathFilename = "";
            }
        }

        /// <summary>
        /// Returns early if ValidateFileClose returns false, if the user declines the online write
        /// warning, or if the device is in run mode. Otherwise it builds the dialog filter from the
        /// current device or, when no device exists, from the base, EliteProV3 and CortexLtV2
        /// classes.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Dialog filters are description|pattern pairs, so each device FileFilter is joined to
            // this pair with a single bar.
            string AllFilesOnly = "All files (*.*)|*.*";
            if (!ValidateFileClose())
            {
                return;
            }

            if (ObribexDevice != null)
            {
                // Loading while online writes the file's values to the device, so the user must
                // confirm first, and a running device blocks the load.
                if (ObribexDevice.Online)
                {
                    if (MessageBox.Show(this, "Opening a file while online will cause the file parameters to be written to the " + ObribexDevice.ShortName + " " + ObribexDevice.DeviceType + ".  Continue?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                    if (DeviceInRunModeCheck())
                    {
                        return;
                    }
                }
                // The dialog adds DefaultExt when the user types a name without an extension.
                openFileDialog1.DefaultExt = ObribexDevice.FileExtension;
                openFileDialog1.Filter = ObribexDevice.FileFilter + "|" + AllFilesOnly;
            }
            else
            {
                // With no device there is no specific extension, so temporary instances of the
                // three base classes supply their filters and the user may pick any supported
                // type.
                nsBelraTra.Devices.clsObribexDeviceBase ObribexDevice_base = new nsBelraTra.Devices.clsObribexDeviceBase();
                nsBelraTra.Devices.EliteProV3.clsEliteProV3Base EliteProV3_base = new nsBelraTra.Devices.EliteProV3.clsEliteProV3Base();
                nsBelraTra.Devices.CortexLtV2.clsCortexLtV2Base CortexLtV2_base = new nsBelraTra.Devices.CortexLtV2.clsCortexLtV2Base();

                openFileDialog1.Filter = ObribexDevice_base.FileFilter + "|" + EliteProV3_base.FileFilter + "|" + CortexLtV2_base.FileFilter + "|" + AllFilesOnly;
            }

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //'If there is no device created yet, try to create one based on the file being opened
                if (ObribexDevice == null)
                {
                    // A legacy .CLT file is refused here and the user is told to create a Cortex
                    // LT device first. The comparison is case-sensitive, so only names ending in
                    // upper-case .CLT are caught.
                    if (openFileDialog1.FileName.EndsWith(".CLT"))
                    {
                        MessageBox.Show(this, "Select a Cortex LT device before tyring to open a legacy file.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // On failure the helper has already shown its message, so this handler just
                    // returns without opening anything.
                    if (!this.ValidateFileAndCreateDevice(openFileDialog1.FileName))
                    {
                        return;
                    }
                }
                //'The file type is okay, now try to open it
                this.OpenValidFile(openFileDialog1.FileName);
            }
        }

        //'Checks a file and attempts to create a device of the appropriate type
        private bool ValidateFileAndCreateDevice(string Filename)
        {
            string uDeviceName = "";
            string uDeviceVersion = "";
            string uDeviceModelNumberString = "";

            // Reads the device name, model number string and version from the file. A nonzero
            // ErrorCode means the file could not be read this way, and the helper's own
            // description is shown as is.
            nsBelraTra.clsXmlHelper XmlHelper = new nsBelraTra.clsXmlHelper(Filename);
            if (XmlHelper.ErrorCode != 0)
            {
                MessageBox.Show(this, XmlHelper.ErrorDescription, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                uDeviceName = XmlHelper.DeviceName;
                uDeviceVersion = XmlHelper.DeviceVersion;
                uDeviceModelNumberString = XmlHelper.DeviceModelNumberString;
            }

            //'The name looks okay, try to create a device
            nsBelraTra.clsDeviceCreationErrorCodes ret = CreateDevice(uDeviceName, uDeviceModelNumberString, uDeviceVersion);
            // Any code other than NO_ERROR leaves no usable device, so the Open handler stops
            // before OpenValidFile.
            if (ret.Value != nsBelraTra.clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.NO_ERROR)
            {
                MessageBox.Show(this, ret.Description, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wraps OpenFile and, on code 0, also clears FileNeedsSaving, since the device values now
        /// match the file. Nonzero codes are returned unchanged; OpenFile has already shown their
        /// message.
        /// </summary>
        private int OpenValidFile(string Filename)
        {
            //'Try open the file
            int ret = OpenFile(Filename);

            if (ret == 0)//'OpenFile returns 0 = success
            {
                FullPathFilename = Filename;
                // The title shows only the file name, e.g. pump.LT2, not the full path.
                this.SetTitleBarText(System.IO.Path.GetFileName(Filename));
                ObribexDevice.FileNeedsSaving = false; //'We just opened a file, it won't need an immediate save
            }
            return ret;
        }

        private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SaveFile(true);
        }

        private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SaveFile(false);
        }

        /// <summary>
        /// Returns 0 when saved, 1 when the dialog was cancelled and 2 when the device reports a
        /// write failure. A plain Save reuses FullPathFilename only when that file exists;
        /// otherwise, and always for Save As, the dialog is shown.
        /// </summary>
        private int SaveFile(bool ShowSaveAsDialog)
        {
            int ret;
            DialogResult SaveRes = System.Windows.Forms.DialogResult.OK;

            //'If the file is a Legacy .clt file, we don't want to save it as such
            if (FullPathFilename.EndsWith(".CLT"))
            {
                // Redirects a legacy name to the newer extension: C:\Data\pump.CLT becomes
                // C:\Data\pump.LT2. If that file does not exist yet, the test below clears
                // FileName and the dialog is shown.
                FullPathFilename = FullPathFilename.Replace(".CLT", ".LT2");
            }

            // An empty FullPathFilename, as after Close, fails this test, so FileName is cleared
            // and the dialog is forced.
            if (System.IO.File.Exists(FullPathFilename))
            {
                saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(FullPathFilename);
                saveFileDialog1.FileName = System.IO.Path.GetFileName(FullPathFilename);
            }
            else
            {
                saveFileDialog1.FileName = "";
            }

            // The single bar is a non-short-circuit OR of two plain values, so it gives the same
            // result as ||.
            if (saveFileDialog1.FileName == "" | ShowSaveAsDialog)
            {
                saveFileDialog1.DefaultExt = ObribexDevice.FileExtension;
                saveFileDialog1.Filter = ObribexDevice.FileFilter;
                SaveRes = saveFileDialog1.ShowDialog();
            }
            else
            {
                // Rebuilds the full path without a dialog: InitialDirectory C:\Data and FileName
                // pump.LT2 give C:\Data\pump.LT2, the same path as FullPathFilename.
                saveFileDialog1.FileName = saveFileDialog1.InitialDirectory + "\\" + saveFileDialog1.FileName;
            }

            if (SaveRes == System.Windows.Forms.DialogResult.OK)
            {
                // A true return from SaveValuesToFile is treated as failure here, and false as
                // success.
                if (ObribexDevice.SaveValuesToFile(saveFileDialog1.FileName))
                {
                    MessageBox.Show(this, "Error Saving File!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ret = 2;
                }
                else
                {
                    // Only a successful write records the new path and title and clears
                    // FileNeedsSaving; a failed or cancelled save leaves FileNeedsSaving
                    // untouched.
                    FullPathFilename = saveFileDialog1.FileName;
                    this.SetTitleBarText(System.IO.Path.GetFileName(saveFileDialog1.FileName));
                    ObribexDevice.FileNeedsSaving = false;
                    ret = 0;
                }
            }
            else
            {
                ret = 1;//'Save cancelled
            }

            return ret;
        }

        /// <summary>
        /// An empty name shows only the product name. The name pump.LT2 gives the product name
        /// followed by " - [pump.LT2]".
        /// </summary>
        public void SetTitleBarText(string FileName)
        {
            if (FileName != "")
            {
                this.Text = Application.ProductName + " - [" + FileName + "]";
            }
            else
            {
                this.Text = Application.ProductName;
            }
        }

        /// <summary>
        /// Returns true when the device is running, after telling the user why, so callers treat
        /// true as a signal to stop.
        /// </summary>
        public bool DeviceInRunModeCheck()
        {
            if (ObribexDevice.IsDeviceRunning())
            {
                MessageBox.Show(this, "File cannot be written to " + ObribexDevice.DeviceType + " while it is in run mode.  Place device in Stop/Program mode and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Requires a non-null ObribexDevice. Code 0 records the path and title; codes 1 to 8 each
        /// show their own message, with 3 and 4 naming the offending tag; any other code shows a
        /// generic one. The code is returned unchanged so OpenValidFile can act on success.
        /// </summary>
        public int OpenFile(string FileName)
        {
            // The device parses the file and assigns its values. The result carries a Code and,
            // for the invalid-tag and out-of-range cases, the Tag at fault.
            clsOpenFileResult Res = ObribexDevice.OpenAndAssignValuesFromFile(FileName);

            if (Res.Code == 0)
            {
                //File opened successfully
                FullPathFilename = FileName;
                this.SetTitleBarText(System.IO.Path.GetFileName(FileName));
            }
            else if (Res.Code == 1)
            {
                MessageBox.Show(this, "File " + FileName + " not found", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (Res.Code == 2)
            {
                MessageBox.Show(this, "File error: No Parameters section", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (Res.Code == 3)
            {
                MessageBox.Show(this, "File error: File contained invalid tag: " + Res.Tag, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (Res.Code == 4)
            {
                MessageBox.Show(this, "File error: Out of range value. Parameter: " + Res.Tag, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (Res.Code == 5)
            {
                MessageBox.Show(this, "Error: Cannot load file while device is in run mode", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (Res.Code == 6)
            {
                MessageBox.Show(this, "Warning: Operation aborted", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (Res.Code == 7)
            {
                MessageBox.Show(this, "File error: File contained invalid device model", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (Res.Code == 8)
            {
                MessageBox.Show(this, "Error opening legacy file", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show(this, "File error: Undefined error", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return Res.Code;
        }
        private void epCheckoutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!IsFormAlreadyOpen("FormCheckoutMain"))
            {
                // The checkout form receives this main window rather than the device object.
                nsBelraTra.Forms.ElitePro.Checkout.FormCheckoutMain form = new nsBelraTra.Forms.ElitePro.Checkout.FormCheckoutMain(this);
                form.MdiParent = this;
                form.Show();
            }
        }

        private void commStatisticsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!IsFormAlreadyOpen("FormCommStatistics"))
            {
                // The statistics form is built from SerialStatistics, so this handler does not
                // touch ObribexDevice.
                nsBelraTra.Forms.FormCommStatistics form = new nsBelraTra.Forms.FormCommStatistics(SerialStatistics);
                form.MdiParent = this;
                form.Show();
            }
        }

        private void toolStripButtonOnline_Click(object sender, System.EventArgs e)
        {
            GoOnline();
        }

        private void toolStripButtonOffline_Click(object sender, System.EventArgs e)
        {
            GoOffline();
        }

        /// <summary>
        /// Asks the device to store its parameters by writing 1 to T2.01, then polls until the
        /// value returns to 0, for at most 5000 ms. A reading that drops to 0 after 1200 ms ends
        /// the loop early and reports success; one still nonzero at the timeout is reported as
        /// failure.
        /// </summary>
        private void SaveDriveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //'Save Parameters
            Cursor.Current = Cursors.WaitCursor;
            // DoEvents lets the wait cursor appear before the polling loop starts.
            Application.DoEvents();
            ObribexDevice["T2.01"].Value = 1;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // Calling DoEvents in the loop keeps the window processing messages for the whole wait
            // of up to five seconds.
            while (ObribexDevice["T2.01"].Value != 0 && sw.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
            }
            sw.Stop();
            Cursor.Current = Cursors.Default;
            Application.DoEvents();

            if (ObribexDevice["T2.01"].Value == 0)
            {
                MessageBox.Show(this, "Save Successful!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, "Save Failure!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Pulses K1.16: writes 1, waits 500 ms while still processing window messages, then writes
        /// 0, so the parameter always ends back at 0.
        /// </summary>
        private void FaultResetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //'Fault Reset
            ObribexDevice["K1.16"].Value = 1;
            //'Wait to let drive have time to observe new value
            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (sw.ElapsedMilliseconds < 500)
            {
                Application.DoEvents();
            }
            sw.Stop();
            ObribexDevice["K1.16"].Value = 0;
        }

        private void toolbarToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The menu check mark drives the toolbar: its visibility is copied from the new
            // checked state.
            toolbarToolStripMenuItem.Checked = !toolbarToolStripMenuItem.Checked;
            toolStripMain.Visible = toolbarToolStripMenuItem.Checked;
        }

        private void closeAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Closes every child form but, unlike the Close item, leaves the device and the
            // current file path in place.
            foreach (Form childform in this.MdiChildren)
                childform.Close();
        }

        private void cascadeToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        }

        private void tileHorizontallyToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
        }

        private void tileVerticallyToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        }

        private void windowsDeviceManagerToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            // Launches the Windows Device Manager console.
            Process.Start("devmgmt.msc");
        }

        private void driverInstallationToolToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            ProcessStartInfo pro = new ProcessStartInfo();
            // The installer is looked for in a Drivers folder beside the running executable: the
            // working directory is set there and the file name is given without a path.
            pro.WorkingDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "Drivers";
            pro.FileName = "DriverInstall.exe";
            Process.Start(pro);
        }

        private void DeviceManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts whatever path or name the device reports as its manual, so a device must
            // exist when this item is clicked.
            Process.Start(ObribexDevice.ManualFileName);
        }
    }
}
