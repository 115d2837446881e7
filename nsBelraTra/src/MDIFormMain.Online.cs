/*
 * Runs the main MDI window: it keeps one current device object in ObribexDevice, shares one Modbus
 * master with it, and opens parameter child windows for it. Load clears the device-dependent
 * menus, restores the saved window placement and starts a 200 ms one-shot timer. The timer's tick
 * reads the command line and either opens a file or shows device selection, which leads to
 * CreateDevice. CreateDevice builds the device, subscribes to its events and enables the menus
 * through DeviceCreated. GoOnline opens the connection and runs the device's Execute on a worker
 * thread, and the device's OnlineStatusChanged event switches the menus between online and offline
 * states. Closing asks whether to save, takes the device offline, waits up to four seconds, tears
 * the device down and saves the window placement.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using nsBelraTra.Forms;
using nsBelraTra.Forms.ElitePro;
using nsBelraTra.Devices.CortexLtV2;

namespace nsBelraTra
{
    public partial class MDIFormMain : Form
    {
        #region Public Declarations

        #region Public Data members
        /// <summary>
        /// The single Modbus master for the application. The communications dialog, the device
        /// selection dialog and every device built in CreateDevice all get this same instance, and
        /// its ComSettings holds the port, address and IP values used when going online.
        /// </summary>
        public clsModbusMaster ModbusMaster = new clsModbusMaster();
        /// <summary>
        /// Full path of the currently loaded file, or empty when none has been named.
        /// ValidateFileClose takes the file name from it, both for the checkout-extension test and
        /// for the save prompt text.
        /// </summary>
        public String FullPathFilename = "";
        #endregion


        #region Public Methods
        public MDIFormMain()
        {
            InitializeComponent();
            // SynchronizationContext.Current is read on the UI thread after the form's controls
            // exist and handed to the statistics object. CreateDevice passes the same ambient
            // context to each device it builds.
            SerialStatistics = new clsCommStatistics(SynchronizationContext.Current);

        }
        #endregion
        #endregion

        #region Private Methods
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void communicationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is given the live settings object and the current online flag, so it can
            // show the present values.
            FormPC_Comms f = new FormPC_Comms(ModbusMaster.ComSettings, onlineToolStripMenuItem.Checked);

            f.ShowDialog();
            // Settings are copied back and saved only while offline, so the parameters of an open
            // connection are never replaced under it.
            if (onlineToolStripMenuItem.Checked == false)
            {
                ModbusMaster.ComSettings.ComPort = f.ComPort;
                ModbusMaster.ComSettings.DeviceAddress = f.DeviceAddress;
                ModbusMaster.ComSettings.BaudRate = f.BaudRate;
                ModbusMaster.ComSettings.Parity = f.Parity;
                ModbusMaster.ComSettings.StopBits = f.StopBits;
                // The four IP octets are copied one element at a time into the existing array held
                // by ComSettings, not by replacing the array.
                ModbusMaster.ComSettings.IpAddress[0] = f.IpAddress[0];
                ModbusMaster.ComSettings.IpAddress[1] = f.IpAddress[1];
                ModbusMaster.ComSettings.IpAddress[2] = f.IpAddress[2];
                ModbusMaster.ComSettings.IpAddress[3] = f.IpAddress[3];
                ModbusMaster.ComSettings.IpPort = f.IpPort;
                ModbusMaster.ComSettings.ConnectionMethod = f.ConnectionMethod;
                // Persists the copied values so the next start of the program uses them.
                ModbusMaster.ComSettings.Save();
            }
            // ShowDialog has already returned by this point. The Close call comes after all the
            // values have been read from the dialog's properties.
            f.Close();
        }

        /// <summary>
        /// Puts the window into its no-device state and restores its placement. The deferred
        /// start-up work is left to a timer, so it does not run inside Load.
        /// </summary>
        private void MDIFormMain_Load(object sender, EventArgs e)
        {
            pictureBoxOnline.Visible = false;
            // Resets labels and menus through the same routine that DestroyDevice uses, so the
            // start-up state matches the state after a device is discarded.
            DeviceCleanup();
            saveAsToolStripMenuItem.Enabled = false;
            saveToolStripMenuItem.Enabled = false;
            
            // Disabling all the oline/offline, fault reset and open menu items...
            // will be enabled when the user selects deviceSelectionDialog
            // which will subsequently create a valid device

            toolStripButtonOnline.Enabled = false;
            toolStripButtonOffline.Enabled = false;
            toolStripButtonFaultReset.Visible = false;
            EliteProToolStripMenuItem.Visible = false;
            CortexLTToolStripMenuItem.Visible = false;
            TrooperProToolStripMenuItem.Visible = false;
            oscilloscopeToolStripMenuItem.Enabled = false;
            toolStripMain.Visible = true;
            toolbarToolStripMenuItem.Checked = true;
            toolStripCommStatusLabel.Text = "";

            DeviceManualToolStripMenuItem.Enabled = false;
            notesToolStripMenuItem.Enabled = false;

            // Holding Shift while the program starts skips the saved placement and keeps the
            // designer's size and location.
            if ((ModifierKeys & Keys.Shift) == 0)
            {
                Point pos = new Point(0, 0);
                Size sz = this.Size;

                // InitialPosition is written by FormClosing as "x,y,width,height". For example,
                // "100,50,1024,768" places the window at (100,50) with a size of 1024x768. With
                // only two parts, only the position is restored. Each part goes through int.Parse,
                // so the setting must hold integers.
                string s = nsBelraTra.Properties.Settings.Default.InitialPosition;
                if (!string.IsNullOrEmpty(s))
                {
                    string[] vals = s.Split(',');
                    if (vals.Length >= 2)
                    {
                        int x = int.Parse(vals[0]);
                        int y = int.Parse(vals[1]);
                        pos = new Point(x, y);
                    }
                    if (vals.Length >= 4)
                    {
                        int width = int.Parse(vals[2]);
                        int height = int.Parse(vals[3]);
                        sz = new Size(width, height);
                    }
                }

                // Size is applied before Location, so the saved position is the last value set.
                this.Size = sz;
                this.Location = pos;
            }

            // Runs whether or not Shift was held. If no screen's working area overlaps the window,
            // for example after a monitor has been removed, the window is moved back to the
            // origin.
            if (!IsOnScreen(this))
            {
                Point pos = new Point(0, 0);
                this.Location = pos;
            }

            // Status-bar updates come from the statistics object's ResultChanged event.
            // FormClosing removes this subscription again.
            SerialStatistics.ResultChanged += new clsCommStatistics.ResultChangedHandler(ResultChangedEventHandler);

            // Setup the form loaded timer.
            MDIFormLoadedTimer = new System.Windows.Forms.Timer();
            // A Windows Forms timer raises Tick on the UI thread. Its first tick comes 200 ms
            // after Load, so the main window is up before any file is opened or any selection
            // dialog appears.
            MDIFormLoadedTimer.Tick += new EventHandler(OnMDIFormLoadedTimerElapsedEvent);
            MDIFormLoadedTimer.Interval = 200;
            MDIFormLoadedTimer.Enabled = true;
        }

        /// <summary>
        /// True when any part of the form lies within the working area of one of the screens.
        /// </summary>
        public bool IsOnScreen(Form form)
        {
            // Any overlap counts, even a single pixel. WorkingArea excludes taskbars and docked
            // bars, so a window hidden entirely behind the taskbar counts as off screen.
            Rectangle bounds = new Rectangle(form.Location, form.Size);
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(bounds))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Start-up work done once, after the form has loaded. It handles the checkout switch, then
        /// an optional file argument, and falls back to device selection if no file was loaded.
        /// </summary>
        private void OnMDIFormLoadedTimerElapsedEvent(Object source, EventArgs e)
        {
            // Stays false unless a command-line file both validates and opens; this is what
            // decides whether device selection is shown.
            bool bFileLoaded = false;

            //Stop the timer
            MDIFormLoadedTimer.Enabled = false;

            //Check if we were given a file name to load
            string[] args = System.Environment.GetCommandLineArgs();

            // The /CHECKOUT switch is honoured at any position in the argument list.
            if (args.Contains("/CHECKOUT"))
            {
                MakeCheckoutMenuItemVisible();
            }

            // args[0] is the executable path. args[1] is treated as a file only when it is
            // non-empty and does not start with "/". For example, "app.exe drive.fem" tries to
            // load drive.fem, while "app.exe /CHECKOUT" loads nothing. The empty-string test comes
            // first, so Substring never runs on an empty argument.
            if ((args.Length > 1) && (args[1] != "") && (args[1].Substring(0, 1) != "/"))
            {               
                // ValidateFileAndCreateDevice must succeed before the file is opened, and
                // OpenValidFile must return 0 for the load to count as done.
                if (ValidateFileAndCreateDevice(args[1]) == true)
                {
                    if (OpenValidFile(args[1]) == 0)
                    {
                        bFileLoaded = true;
                    }
                }
            }

            // /NO_DEVICE_SELECTION suppresses the dialog. Without it, a missing or failed file
            // argument ends up at device selection. The timer is passed on as the sender.
            if (!bFileLoaded && (!args.Contains("/NO_DEVICE_SELECTION")))
            {
                deviceSelectionToolStripMenuItem_Click(source, e);
            }
        }

        /// <summary>
        /// Shows device selection and, on OK, builds a device from the name, model number and
        /// firmware version the dialog reports.
        /// </summary>
        private void deviceSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stop the Form started timer so we don't try to click the Device Selection toolstrip menu item again.
            MDIFormLoadedTimer.Enabled = false;

            // Display the Device Selection dialog
            FormDeviceSelection f = new FormDeviceSelection(ModbusMaster.ComSettings.DeviceAddress, ModbusMaster);
            // Only an OK result creates a device; any other result leaves the current state
            // unchanged.
            if (f.ShowDialog() == DialogResult.OK)
            {
                string sDeviceName = f.Device;
                string sFirmwareVersion = f.FirmwareVersion;
                string sModelNumber = f.ModelNumber;
                // If the constructor throws, CreateDevice shows the exception message itself, and
                // the status description is then shown here as well. An unknown device name
                // produces only the message shown here.
                clsDeviceCreationErrorCodes sCreateDeviceErrorStatus = CreateDevice(sDeviceName, sModelNumber, sFirmwareVersion);
                if (sCreateDeviceErrorStatus.Value != clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.NO_ERROR)
                {
                    MessageBox.Show(this, sCreateDeviceErrorStatus.Description, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            f.Close();
        }

        /// <summary>
        /// Sets InCheckoutMode and reveals the checkout item in each of the three device menus. It
        /// is public so that callers other than the start-up tick can switch the mode on.
        /// </summary>
        public void MakeCheckoutMenuItemVisible()
        {
            InCheckoutMode = true;

            epCheckoutToolStripMenuItem.Visible = true;
            ltCheckoutToolStripMenuItem.Visible = true;
            tpCheckoutToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Mirrors the statistics object's last result in the status bar. A result of ERROR_NONE
        /// clears the label and restores the normal colour; any other result shows the error text
        /// on a red background.
        /// </summary>
        private void ResultChangedEventHandler(System.EventArgs e)
        {
            //Handle serial port statistics updating
            if (SerialStatistics.LastResult == clsCommStatistics.Results.ERROR_NONE)
            {
                toolStripCommStatusLabel.Text = "";
                toolStripCommStatusLabel.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                toolStripCommStatusLabel.Text = "Communication Error: " + SerialStatistics.LastErrorDescription;
                toolStripCommStatusLabel.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// The item's Checked state is set only by OnlineStatusChanged, so it reflects what the
        /// device last reported, and a click toggles away from that state.
        /// </summary>
        private void onlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (onlineToolStripMenuItem.Checked == true)
            {
                GoOffline();
            }
            else
            {
                GoOnline();
            }
        }

        /// <summary>
        /// Asks the user whether to read from or write to the drive, prepares and opens the Modbus
        /// connection, then starts the device's own Execute loop on a new thread. The menus change
        /// only when the device later raises OnlineStatusChanged.
        /// </summary>
        public void GoOnline()
        {
            int iRetVal;

            FormReadWriteCancel f = new FormReadWriteCancel(ObribexDevice);
            f.ShowDialog();
            // The choice is read before Close, while the dialog object is still in use. CANCEL
            // skips the whole connection attempt.
            enumChoice choice = f.Choice;
            f.Close();

            if (choice != enumChoice.CANCEL)
            {
                Cursor.Current = Cursors.WaitCursor;

                // The device's USB search string is passed so the master can locate the port. The
                // return codes are handled below: 0 means ready to open, -1 means the device was
                // not found, -2 means an invalid COM port, and anything else is reported as
                // unhandled. The wait cursor covers only this call.
                iRetVal = ModbusMaster.UpdateModbusConnectionSettings(ObribexDevice.UsbSearchString);

                Cursor.Current = Cursors.Default;

                switch (iRetVal)
                {
                    case 0:
                        //We are connected
                        if (ModbusMaster.Open() != clsModbusMaster.RESULT.SUCCESS)
                        {
                            MessageBox.Show(this, "The Modbus controller failed to go online." + "\n" + "\n" + "Specific Error: " + ModbusMaster.GetLastErrorString(), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // The device takes its address from the shared settings, so a change
                            // made in the communications dialog while offline applies on the next
                            // connection.
                            ObribexDevice.DeviceAddress = ModbusMaster.ComSettings.DeviceAddress;
                            // WRITE makes the device send all of its parameters. READ, the only
                            // other choice that gets here, clears the flag.
                            if (choice == enumChoice.WRITE)
                            {
                                ObribexDevice.WriteAllParameters = true;
                            }
                            else
                            {
                                ObribexDevice.WriteAllParameters = false;
                            }
                            // Execute runs on its own thread, so the UI thread is not blocked
                            // while the device talks to the drive.
                            Thread thr2 = new Thread(ObribexDevice.Execute);

                            thr2.Start();
                        }
                        break;
                    case -1:
                        MessageBox.Show(this, "Error! " + ObribexDevice.FullName + " device not found.  Please ensure USB cable is attached and driver is installed properly (i.e. Device Manager)."
                                        , System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    case -2:
                        MessageBox.Show(this, "Invalid Com Port Selected.  Please select a valid port in Options->Communications.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    default:
                        MessageBox.Show(this, "Unhandled error in UpdateModbusConnectionSettings() function.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                }
            }
        }

        /// <summary>
        /// Only asks the device to go offline. The menus switch back once the device raises
        /// OnlineStatusChanged with false.
        /// </summary>
        public void GoOffline()
        {
            ObribexDevice.GoOffline();
        }

        /// <summary>
        /// Drives every online-dependent control from one flag. Save-drive, fault-reset and Offline
        /// are enabled only online. Close, Online, firmware upgrade, the driver tool and model
        /// changes are enabled only offline. Setting Checked also raises CheckedChanged, which
        /// shows or hides the online picture.
        /// </summary>
        private void OnlineStatusChanged(Boolean NewOnlineState)
        {
            onlineToolStripMenuItem.Checked = NewOnlineState;
            closeToolStripMenuItem.Enabled = !NewOnlineState;
            epSaveDriveToolStripMenuItem.Enabled = NewOnlineState;
            ltSaveToolStripMenuItem.Enabled = NewOnlineState;
            tpSaveDriveToolStripMenuItem.Enabled = NewOnlineState;

            epFaultResetToolStripMenuItem.Enabled = NewOnlineState;
            tpFaultResetToolStripMenuItem.Enabled = NewOnlineState;
            toolStripButtonOnline.Enabled = !NewOnlineState;
            toolStripButtonOffline.Enabled = NewOnlineState;
            // For a device without fault-reset support the toolbar button is left alone, so it
            // stays hidden as set in Load.
            if (ObribexDevice.SupportFaultResetButton == true)
            {
                toolStripButtonFaultReset.Visible = NewOnlineState;
            }

            upgradeFirmwareToolStripMenuItem.Enabled = !NewOnlineState;
            driverInstallationToolToolStripMenuItem1.Enabled = !NewOnlineState;
            epChangeModelVersionToolStripMenuItem.Enabled = !NewOnlineState;
            LTChangeModelVersionToolStripMenuItem.Enabled = !NewOnlineState;
            tpChangeModelVersionToolStripMenuItem.Enabled = !NewOnlineState;

            if (NewOnlineState == true)
            {
                this.toolStripOnlineLabel.Text = "Online";
            }
            else
            {
                this.toolStripOnlineLabel.Text = "Offline";
            }
        }
        #endregion

        /// <summary>
        /// The order matters here. Unsaved changes are settled first, and a Cancel there stops the
        /// close. The device is then told to go offline, and its shutdown is waited for before the
        /// event handlers are removed and the device is discarded. The window placement is saved
        /// last.
        /// </summary>
        private void MDIFormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;

            // ValidateFileClose returns true when there is no device, for checkout files, or once
            // the user has saved or declined to save.
            if (ValidateFileClose() == true)
            {
                if (ObribexDevice != null)
                {
                    ObribexDevice.GoOffline();
                }
            }
            else
            {
                e.Cancel = true;
            }

            if (!e.Cancel)
            {
                if (ObribexDevice != null)
                {
                    //Wait
                    TimeSpan max_wait_time;
                    // Upper limit on how long closing waits for the device to report that it is
                    // offline.
                    max_wait_time = TimeSpan.FromMilliseconds(4000);
                    System.Diagnostics.Stopwatch timerStopWatch = new System.Diagnostics.Stopwatch();
                    timerStopWatch.Start();

                    // DoEvents keeps the message loop running during the wait, so UI-thread work
                    // can still be processed while Online is polled. The loop ends when Online
                    // turns false or 4000 ms have passed, whichever comes first.
                    while (ObribexDevice.Online == true)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (timerStopWatch.Elapsed >= max_wait_time)
                            break;
                    }

                    timerStopWatch.Stop();
                }

                // Removing a newly created delegate works because delegates compare equal when
                // their target and method match.
                SerialStatistics.ResultChanged -= new clsCommStatistics.ResultChangedHandler(ResultChangedEventHandler);

                DestroyDevice();

                // Placement is saved unless Shift is held. A minimized window is saved even with
                // Shift held.
                if (((ModifierKeys & Keys.Shift) == 0) || (this.WindowState == FormWindowState.Minimized))
                {
                    Point pos = this.Location;
                    Size sz = this.Size;

                    // When the window is maximized or minimized, RestoreBounds supplies its normal
                    // bounds, so the next start does not reopen at the minimized or maximized
                    // geometry.
                    if (this.WindowState != FormWindowState.Normal)
                    {
                        pos = this.RestoreBounds.Location;
                        sz = this.RestoreBounds.Size;
                    }

                    // Written as "x,y,width,height", the same layout Load parses. For example, a
                    // window at (100,50) of size 1024x768 gives "100,50,1024,768".
                    string s = pos.X.ToString() + ","
                                + pos.Y.ToString() + ","
                                + sz.Width.ToString() + ","
                                + sz.Height.ToString();
                    nsBelraTra.Properties.Settings.Default.InitialPosition = s;

                    nsBelraTra.Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Keeps the online picture in step with the menu check, which OnlineStatusChanged sets.
        /// </summary>
        private void onlineToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            pictureBoxOnline.Visible = onlineToolStripMenuItem.Checked;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout f = new FormAbout(this);
            f.ShowDialog();
        }

        /// <summary>
        /// Builds a device object for one of three names and wires it to the form. The match
        /// ignores case, so "Elite Pro V3" selects the first case. Each device gets the model,
        /// version, shared Modbus master, statistics, UI synchronization context and this form. If
        /// a constructor throws, its message is shown, the status becomes DEVICE_CREATION_FAILED
        /// and no events or menus are wired. Because the assignment never completes, ObribexDevice
        /// keeps its previous value. Any other name returns UNKNOWN_DEVICE and touches nothing.
        /// </summary>
        private clsDeviceCreationErrorCodes CreateDevice(string Name, string ModelNumber, string Version)
        {
            clsDeviceCreationErrorCodes status = new clsDeviceCreationErrorCodes();
            status.Value = clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.NO_ERROR;
            switch (Name.ToUpper())
            {
                case "ELITE PRO V3":
                    try
                    {
                        //Try to create the object
                        ObribexDevice = new clsEliteProV3(ModelNumber, Version, ModbusMaster, SerialStatistics, SynchronizationContext.Current, this);
                    }
                    catch (System.Exception excep)
                    {
                        //It did not work.
                        MessageBox.Show(this, excep.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        status.Value = clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.DEVICE_CREATION_FAILED;
                    }
                    if (status.Value == clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.NO_ERROR)
                    {
                        // The online-state and model-number events are subscribed only after a
                        // successful construction. DestroyDevice removes these same two handlers.
                        ObribexDevice.OnlineStatusChanged += new OnlineStatusChangedEventHandler(OnlineStatusChanged);
                        ObribexDevice.ModelNumberChanged += new ModelNumberChangedEventHandler(ModelNumberChanged);

                        EliteProToolStripMenuItem.Visible = true;
                        DeviceManualToolStripMenuItem.Enabled = true;
                        DeviceCreated();
                    }
                    break;
                case "CORTEX LT V2":
                    try
                    {
                        //Try to create the object
                        ObribexDevice = new clsCortexLtV2(ModelNumber, Version, ModbusMaster, SerialStatistics, SynchronizationContext.Current, this);
                    }
                    catch (System.Exception excep)
                    {
                        // It did not work.
                        MessageBox.Show(this, excep.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        status.Value = clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.DEVICE_CREATION_FAILED;
                    }
                    if (status.Value == clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.NO_ERROR)
                    {
                        ObribexDevice.OnlineStatusChanged += new OnlineStatusChangedEventHandler(OnlineStatusChanged);
                        ObribexDevice.ModelNumberChanged += new ModelNumberChangedEventHandler(ModelNumberChanged);

                        CortexLTToolStripMenuItem.Visible = true;
                        DeviceManualToolStripMenuItem.Enabled = true;
                        DeviceCreated();
                    }
                    break;
                case "TROOPER PRO":
                    try
                    {
                        //Try to create the object
                        ObribexDevice = new clsTrooperPro(ModelNumber, Version, ModbusMaster, SerialStatistics, SynchronizationContext.Current, this);
                    }
                    catch (System.Exception excep)
                    {
                        // It did not work.
                        MessageBox.Show(this, excep.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        status.Value = clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.DEVICE_CREATION_FAILED;
                    }
                    if (status.Value == clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.NO_ERROR)
                    {
                        ObribexDevice.OnlineStatusChanged += new OnlineStatusChangedEventHandler(OnlineStatusChanged);
                        ObribexDevice.ModelNumberChanged += new ModelNumberChangedEventHandler(ModelNumberChanged);

                        TrooperProToolStripMenuItem.Visible = true;
                        DeviceManualToolStripMenuItem.Enabled = true;
                        DeviceCreated();
                    }
                    break;
                default:
                    status.Value = clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.UNKNOWN_DEVICE;
                    break;
            }
            return status;
        }

        /// <summary>
        /// Shows the model in the status bar. It is called by the device's event and directly from
        /// DeviceCreated.
        /// </summary>
        private void ModelNumberChanged(string sNewModelNumber)
        {
            this.toolStripModelNumberLabel.Text = "Model: " + sNewModelNumber;
        }

        /// <summary>
        /// Returns true when the current file may be closed. That is the case when there is no
        /// device, when the file has a checkout extension, when nothing needs saving, when the user
        /// answers No, or when the user answers Yes and SaveFile returns 0. Cancel, or a save that
        /// returns non-zero, gives false.
        /// </summary>
        bool ValidateFileClose()
        {
            DialogResult response;
            String femname = "";

            //if there is no device, there is nothing to check
            if (ObribexDevice == null)
            {
                return true;
            }

            // Check the extension of the FEM file
            femname = Path.GetFileName(FullPathFilename);

            // If the currently loaded device is a checkout fem file, do not save
            // it and always allow the file to be closed...
            if ((femname.ToLower().EndsWith("pro3chk") == true) ||
                (femname.ToLower().EndsWith("lt2chk") == true) ||
                (femname.ToLower().EndsWith("tprochk") == true))
            {
                return true;
            }
            else
            {
                if (ObribexDevice.FileNeedsSaving)
                {
                    string message;
                    if (femname == "")
                    {
                        message = "Do you want to save changes to the current file?";
                    }
                    else
                    {
                        message = "Do you want to save changes to " + femname + "?";
                    }

                    response = MessageBox.Show(this, message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (response == DialogResult.Cancel)
                        return false;
                    else
                    {
                        // DialogResult.YES
                        if (response == DialogResult.Yes)
                        {
                            // SaveFile(false) must return 0; any other value keeps the file open
                            // so the changes are not lost.
                            if ((SaveFile(false)) != 0)
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }

        #region DeviceCreated
        /// <summary>
        /// Reflects a newly created device in the status bar and menus. It enables the items that
        /// DeviceCleanup disables and disables New, which DeviceCleanup enables.
        /// </summary>
        private void DeviceCreated()
        {
            toolStripDeviceNameLabel.Text = "Device: " + ObribexDevice.FullName;
            toolStripSoftwareFirmwareVersionLabel.Text = "Project Version: " + ObribexDevice.SoftwareFirmwareVersion;
            ModelNumberChanged(ObribexDevice.ModelNumberString);
            toolsToolStripMenuItem.Enabled = true;
            newToolStripMenuItem.Enabled = false;
            saveAsToolStripMenuItem.Enabled = true;
            saveToolStripMenuItem.Enabled = true;
            closeToolStripMenuItem.Enabled = true;
            toolStripButtonOnline.Enabled = true;
            notesToolStripMenuItem.Enabled = true;
            oscilloscopeToolStripMenuItem.Enabled = true;

            // The torque taper calculator appears only when ShortName is exactly "Elite Pro",
            // compared case-sensitively, and the value of parameter T1.04 is above 322. Otherwise
            // it is hidden.
            if ((ObribexDevice.ShortName == "Elite Pro") && (ObribexDevice.Params["T1.04"].Value > 322))
                epL7TorqueTaperCalculatorToolStripMenuItem.Visible = true;
            else
                epL7TorqueTaperCalculatorToolStripMenuItem.Visible = false;
        }
        #endregion

        /// <summary>
        /// Does nothing when there is no device. Otherwise it removes both event handlers before
        /// clearing the reference, so the discarded device no longer calls into this form, and then
        /// resets the UI.
        /// </summary>
        private void DestroyDevice()
        {
            if (ObribexDevice != null)
            {
                ObribexDevice.OnlineStatusChanged -= new OnlineStatusChangedEventHandler(OnlineStatusChanged);
                ObribexDevice.ModelNumberChanged -= new ModelNumberChangedEventHandler(ModelNumberChanged);

                ObribexDevice = null;

                DeviceCleanup();
            }
        }

        #region DeviceCleanup
        /// <summary>
        /// Returns the status bar and menus to the no-device state. It is used at Load and after
        /// DestroyDevice. It leaves the fault-reset button and the checkout items as they are.
        /// </summary>
        private void DeviceCleanup()
        {
            SetTitleBarText("");
            toolStripDeviceNameLabel.Text = "Device: -";
            toolStripSoftwareFirmwareVersionLabel.Text = "Project Version: -";
            toolStripModelNumberLabel.Text = "Model: -";
            toolsToolStripMenuItem.Enabled = false;
            newToolStripMenuItem.Enabled = true;
            saveAsToolStripMenuItem.Enabled = false;
            saveToolStripMenuItem.Enabled = false;
            closeToolStripMenuItem.Enabled = false;
            toolStripButtonOnline.Enabled = false;
            toolStripButtonOffline.Enabled = false;
            DeviceManualToolStripMenuItem.Enabled = false;
            notesToolStripMenuItem.Enabled = false;
            oscilloscopeToolStripMenuItem.Enabled = false;

            EliteProToolStripMenuItem.Visible = false;
            CortexLTToolStripMenuItem.Visible = false;
            TrooperProToolStripMenuItem.Visible = false;
        }
        #endregion


        #region IsFormAlreadyOpen/EliteProToolStripMenuItem Click Events
        /// <summary>
        /// Returns true for the first MDI child whose Name matches, and for an index above 0 whose
        /// Tag also converts to that index; that child is brought to the front. Convert.ToInt16
        /// turns a null Tag into 0, so an untagged child matches only a request with index 0. For
        /// example, with FormBDigitalInput tagged 3 open, index 3 returns true, while index 5
        /// returns false and a new form is opened.
        /// </summary>
        public Boolean IsFormAlreadyOpen(string FormName, int Index = 0)
        {
            Boolean bRet = false;

            foreach (Form frm in MdiChildren)
            {
                // Loop through the open forms and find a form with an identical name.
                // If an index was provided, it is compared with the form's Tag so that
                // only the form with the same index is brought to the front.
                // An index of 0 matches any form with that name.
                if (frm.Name == FormName)
                {
                    if (Index == 0)
                    {
                        bRet = true;
                        // Bring it to the Front, since we want to avoid multiple windows open
                        frm.BringToFront();
                        break;
                    }
                    else
                    {
                        if (Convert.ToInt16(frm.Tag) == (Index))    // Check for the correct Form index
                        {
                            bRet = true;
                            frm.BringToFront();
                            break;
                        }
                    }
                }
            }
            return bRet;
        }

        private void epA1OptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A1 options has a single instance, so index 0 matches any open copy.
            if (!IsFormAlreadyOpen("FormA1Options", 0))
            {
                FormA1Options thisForm = new FormA1Options(ObribexDevice);
                thisForm.MdiParent = this;
                thisForm.Show();
            }
        }

        /// <summary>
        /// Opens all eight B forms: indexes 1 to 7 are digital inputs and 8 is the frequency input.
        /// </summary>
        private void epBAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            const int MAX_TABS = 8;
            for (int i = 1; i <= MAX_TABS; i++)
                epBOpenDigitalInputForm(i);
        }

        private void epBdigitalInputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Tag holds its input number, for example "3", which Convert.ToInt16
            // turns into the index.
            int index = Convert.ToInt16(((ToolStripMenuItem)(sender)).Tag);
            epBOpenDigitalInputForm(index);
        }

        private void epB8FrequencyInputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epBOpenDigitalInputForm(8);
        }

        /// <summary>
        /// Routes B indexes: 1 to 7 open an indexed FormBDigitalInput, 8 opens the single
        /// FormB8FreqInput, and any other value opens nothing.
        /// </summary>
        private void epBOpenDigitalInputForm(int Index)
        {
            if ((Index >= 1) && (Index <= 7))
            {
                if (!IsFormAlreadyOpen("FormBDigitalInput", Index))
                {
                    FormBDigitalInput thisForm = new FormBDigitalInput(ObribexDevice, Index);
                    thisForm.MdiParent = this;
                    thisForm.Show();
                }

            }
            else
            {
                if (Index == 8)
                {
                    if (!IsFormAlreadyOpen("FormB8FreqInput", 0))
                    {
                        FormB8FreqInput thisForm = new FormB8FreqInput(ObribexDevice);
                        thisForm.MdiParent = this;
                        thisForm.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Opens analog input forms 1 through 5. Any that are already open are just brought
        /// forward.
        /// </summary>
        private void epCAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            const int MAX_COUNT = 5;
            for (int i = 1; i <= MAX_COUNT; i++)
                epCOpenAnalogInputForm(i);
        }

        private void epCAnalogInputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = Convert.ToInt16(((ToolStripMenuItem)(sender)).Tag);
            epCOpenAnalogInputForm(index);
        }
        /// <summary>
        /// Indexes outside 1 to 5 open nothing; each valid index keeps its own single window.
        /// </summary>
        private void epCOpenAnalogInputForm(int Index)
        {
            const int MAX_COUNT = 5;
            if ((Index >= 1) && (Index <= MAX_COUNT))
            {
                if (!IsFormAlreadyOpen("FormCAnalogInput", Index))
                {
                    FormCAnalogInput thisForm = new FormCAnalogInput(ObribexDevice, Index);
                    thisForm.MdiParent = this;
                    thisForm.Show();
                }
            }
        }

        /// <summary>
        /// Opens all five D forms, routed by index in epDOpenDigitalOutputForm.
        /// </summary>
        private void epDAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= 5; i++)
                epDOpenDigitalOutputForm(i);
        }

        private void epDrelayOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = Convert.ToInt16(((ToolStripMenuItem)(sender)).Tag);
            epDOpenDigitalOutputForm(index);
        }

        private void epD4FreqDigitalOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epDOpenDigitalOutputForm(4);
        }

        private void epD5AuxLEDOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epDOpenDigitalOutputForm(5);
        }

        /// <summary>
        /// Indexes 1 to 3 open indexed relay output forms, 4 opens the single frequency digital
        /// output form, and 5 opens the single aux LED form. Any other value opens nothing.
        /// </summary>
        private void epDOpenDigitalOutputForm(Int32 Index)
        {

            if ((Index >= 1) && (Index <= 3))
            {
                if (!IsFormAlreadyOpen("FormDRelayOutput", Index))
                {
                    FormDRelayOutput thisForm = new FormDRelayOutput(ObribexDevice, Index);
                    thisForm.MdiParent = this;
                    thisForm.Show();
                }
            }
            else
            {
                if (Index == 4)
                {
                    if (!IsFormAlreadyOpen("FormD4FreqDigOutput", 0))
                    {
                        FormD4FreqDigOutput thisForm = new FormD4FreqDigOutput(ObribexDevice);
                        thisForm.MdiParent = this;
                        thisForm.Show();
                    }
                }
                else
                {
                    if (Index == 5)
                    {
                        if (!IsFormAlreadyOpen("FormD5AuxLedOutput", 0))
                        {
                            FormD5AuxLedOutput thisForm = new FormD5AuxLedOutput(ObribexDevice);
                            thisForm.MdiParent = this;
                            thisForm.Show();
                        }
                    }
                }
            }
        }
        #endregion

        #region Menu Item Selection Click Events - epE - epL
        /// <summary>
        /// The menu item's Tag supplies the analog output number.
        /// </summary>
        private void epEanalogOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = Convert.ToInt16(((ToolStripMenuItem)(sender)).Tag);
            epEOpenAnalogOutputForm(index);
        }
        /// <summary>
        /// Opens both analog output forms, 1 and 2.
        /// </summary>
        private void epEallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            const int MAX_COUNT = 2;
            for (int i = 1; i <= MAX_COUNT; i++)
                epEOpenAnalogOutputForm(i);
        }
        /// <summary>
        /// Only indexes 1 and 2 are valid; each gets its own FormEAnalogOutput keyed by Tag.
        /// </summary>
        private void epEOpenAnalogOutputForm(int Index)
        {
            const int MAX_COUNT = 2;
            if ((Index >= 1) && (Index <= MAX_COUNT))
            {
                if (!IsFormAlreadyOpen("FormEAnalogOutput", Index))
                {
                    FormEAnalogOutput thisForm = new FormEAnalogOutput(ObribexDevice, Index);
                    thisForm.MdiParent = this;
                    thisForm.Show();
                }
            }
        }
        /// <summary>
        /// Opens the motor, tachometer and encoder forms in that order.
        /// </summary>
        private void epFAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epFOpenMotorDataForm(1);
            epFOpenMotorDataForm(2);
            epFOpenMotorDataForm(3);
        }

        private void epF1MotorDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epFOpenMotorDataForm(1);
        }

        private void epF2TachometerDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epFOpenMotorDataForm(2);
        }
        private void epF3EncoderDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epFOpenMotorDataForm(3);
        }
        /// <summary>
        /// Each index maps to a separate single-instance form, so the duplicate check uses index 0.
        /// Indexes other than 1 to 3 are ignored.
        /// </summary>
        private void epFOpenMotorDataForm(Int32 Index)
        {
            switch (Index)
            {
                case 1:
                    if (IsFormAlreadyOpen("FormF1MotorData", 0) == false)
                    {
                        FormF1MotorData thisForm = new FormF1MotorData(ObribexDevice);
                        thisForm.MdiParent = this;
                        thisForm.Show();
                    }
                    break;

                case 2:
                    if (IsFormAlreadyOpen("FormF2TachData", 0) == false)
                    {
                        FormF2TachData thisForm = new FormF2TachData(ObribexDevice);
                        thisForm.MdiParent = this;
                        thisForm.Show();
                    }
                    break;

                case 3:
                    if (IsFormAlreadyOpen("FormF3EncoderData", 0) == false)
                    {
                        FormF3EncoderData thisForm = new FormF3EncoderData(ObribexDevice);
                        thisForm.MdiParent = this;
                        thisForm.Show();
                    }
                    break;
            }
        }
        /// <summary>
        /// Opens the current, velocity and field loop forms in that order.
        /// </summary>
        private void epGAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            epGOpenControlLoopForm(1);
            epGOpenControlLoopForm(2);
            epGOpenControlLoopForm(3);
        }
        private void epG1CurrentLoopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epGOpenControlLoopForm(1);
        }

        private void epG2VelocityLoopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epGOpenControlLoopForm(2);
        }

        private void epG3FieldLoopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epGOpenControlLoopForm(3);
        }

        /// <summary>
        /// Each loop form is single-instance; indexes other than 1 to 3 open nothing.
        /// </summary>
        private void epGOpenControlLoopForm(Int32 Index)
        {

            switch (Index)
            {
                case 1:
                    if (IsFormAlreadyOpen("FormG1CurrentLoop", 0) == false)
                    {
                        FormG1CurrentLoop thisForm = new FormG1CurrentLoop(ObribexDevice);
                        thisForm.MdiParent = this;
                        thisForm.Show();
                    }
                    break;

                case 2:
                    if (IsFormAlreadyOpen("FormG2VelocityLoop", 0) == false)
                    {
                        FormG2VelocityLoop thisForm = new FormG2VelocityLoop(ObribexDevice);
                        thisForm.MdiParent = this;
                        thisForm.Show();
                    }
                    break;

                case 3:
                    if (IsFormAlreadyOpen("FormG3FieldLoop", 0) == false)
                    {
                        FormG3FieldLoop thisForm = new FormG3FieldLoop(ObribexDevice);
                        thisForm.MdiParent = this;
                        thisForm.Show();
                    }
                    break;
            }
        }
        /// <summary>
        /// Opens the remote and local start/stop logic forms.
        /// </summary>
        private void epHAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epHOpenStartStopLogicForm(1);
            epHOpenStartStopLogicForm(2);
        }
        private void epH1RemoteLogicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epHOpenStartStopLogicForm(1);
        }

        private void epH2LocalLogicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epHOpenStartStopLogicForm(2);
        }

        /// <summary>
        /// Index 1 opens the start/stop logic form and 2 the local logic form; any other value
        /// opens nothing.
        /// </summary>
        private void epHOpenStartStopLogicForm(Int32 Index)
        {
            if (Index == 1)
            {
                if (IsFormAlreadyOpen("FormH1StartStopLogic", 0) == false)
                {
                    FormH1StartStopLogic thisForm = new FormH1StartStopLogic(ObribexDevice);
                    thisForm.MdiParent = this;
                    thisForm.Show();
                }
            }
            else
                if (Index == 2)
            {
                if (IsFormAlreadyOpen("FormH2LocalLogic", 0) == false)
                {
                    FormH2LocalLogic thisForm = new FormH2LocalLogic(ObribexDevice);
                    thisForm.MdiParent = this;
                    thisForm.Show();
                }
            }
        }

        /// <summary>
        /// Opens the setpoints and setpoint sum forms.
        /// </summary>
        private void epIAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            epIOpenSetpointsForm(1);
            epIOpenSetpointsForm(2);
        }

        private void epI1SetpointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epIOpenSetpointsForm(1);
        }

        private void epI2SetpointSumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epIOpenSetpointsForm(2);
        }

        /// <summary>
        /// Index 1 opens the setpoints form and 2 the setpoint sum form, each as a single instance;
        /// other values are ignored.
        /// </summary>
        private void epIOpenSetpointsForm(Int32 Index)
        {
            if (Index == 1)
            {
                if (IsFormAlreadyOpen("FormI1Setpoints", 0) == false)
                {
                    FormI1Setpoints thisForm = new FormI1Setpoints(ObribexDevice);
                    thisForm.MdiParent = this;
                    thisForm.Show();
                }
            }
            else
                if (Index == 2)
            {
                if (IsFormAlreadyOpen("FormI2SetpointSum", 0) == false)
                {
                    FormI2SetpointSum thisForm = new FormI2SetpointSum(ObribexDevice);
                    thisForm.MdiParent = this;
                    thisForm.Show();
                }
            }
        }

        /// <summary>
        /// Opens ramp forms 1 and 2.
        /// </summary>
        private void epJAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            epJOpenRampForm(1);
            epJOpenRampForm(2);
        }
        /// <summary>
        /// The clicked item's Tag holds the ramp number.
        /// </summary>
        private void epJRampToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = Convert.ToInt16(((ToolStripMenuItem)(sender)).Tag);
            epJOpenRampForm(index);
        }

        /// <summary>
        /// Both ramps share FormJRamp, told apart by index through IsFormAlreadyOpen. Values
        /// outside 1 to 2 open nothing.
        /// </summary>
        private void epJOpenRampForm(Int32 Index)
        {
            const int MAX_RAMPS = 2;
            if ((Index >= 1) && (Index <= MAX_RAMPS))
            {
                if (!IsFormAlreadyOpen("FormJRamp", Index))
                {
                    FormJRamp thisForm = new FormJRamp(ObribexDevice, Index);
                    thisForm.MdiParent = this;
                    thisForm.Show();
                }
            }
        }

        /// <summary>
        /// Requests fault logic forms 1 through 4 in turn.
        /// </summary>
        private void epKAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            const int MAX_FAULT_LOGIC = 4;
            for (int i = 1; i <= MAX_FAULT_LOGIC; i++)
                epKOpenFaultLogicForm(i);
        }
        #endregion
    }
}
