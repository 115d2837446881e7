/*
 * Shows a firmware file choice and, on Program, parses that Intel HEX file and flashes it over a
 * serial port while the window stays responsive. The click handler captures the file name,
 * disables the buttons and sets _Busy, then starts a background thread. That thread parses the
 * image, opens the port, runs clsBootLoader.Program with a progress callback and turns its
 * BootResult into a message. Every path out of the worker ends in Finish, which shows the message,
 * enables the buttons again and clears _Busy; until then FormClosing refuses to close the window.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using IntelHexFormatReader;
using nsBelraTra;
using nsBelraTra.Forms;

namespace MicrochipPic18Bootloader
{
    /// <summary>
    /// The window both flash programmers share: it shows the firmware file (the device's
    /// LocalAppFileName; in checkout mode Browse may pick another, e.g. the NetworkAppFileName),
    /// and Program reads it and sends it through clsBootLoader on the given port, on a worker
    /// thread, with a progress bar and a status line. The window cannot close while programming.
    /// </summary>
    public class FormBootProgrammer : Form
    {
        private readonly IObribexDevice _Device;
        private readonly string _Port;
        private readonly TextBox textBoxFile = new TextBox();
        private readonly Button buttonBrowse = new Button();
        private readonly Button buttonProgram = new Button();
        private readonly Button buttonClose = new Button();
        private readonly ProgressBar progressBar1 = new ProgressBar();
        private readonly Label labelStatus = new Label();
        /// <summary>
        /// True from the Program click until Finish has shown the outcome; FormClosing cancels any
        /// close while it is set, whether from the title-bar box or from Escape through
        /// CancelButton.
        /// </summary>
        private volatile bool _Busy;

        /// <summary>
        /// Protected, so only derived forms create it. The device supplies the caption, the default
        /// file and the Browse folder, Port is the serial port name opened later, and Browse is
        /// shown only when InCheckoutMode is true.
        /// </summary>
        protected FormBootProgrammer(IObribexDevice Device, string Port, bool InCheckoutMode)
        {
            _Device = Device;
            _Port = Port;

            Text = "Upgrade Firmware - " + Device.FullName;
            ClientSize = new Size(460, 166);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            Label labelFile = new Label();
            labelFile.SetBounds(12, 12, 90, 20);
            labelFile.Text = "Firmware file:";
            textBoxFile.SetBounds(104, 10, 262, 20);
            textBoxFile.ReadOnly = true;
            textBoxFile.Text = Device.LocalAppFileName;
            buttonBrowse.SetBounds(372, 8, 76, 24);
            buttonBrowse.Text = "Browse...";
            buttonBrowse.Visible = InCheckoutMode;
            buttonBrowse.Click += buttonBrowse_Click;

            Label labelPort = new Label();
            labelPort.SetBounds(12, 40, 436, 20);
            labelPort.Text = "Port: " + Port;
            progressBar1.SetBounds(12, 64, 436, 22);
            labelStatus.SetBounds(12, 92, 436, 36);
            labelStatus.Text = "Press Program to load the firmware into the device.";

            buttonProgram.SetBounds(288, 132, 76, 26);
            buttonProgram.Text = "Program";
            buttonProgram.Click += buttonProgram_Click;
            buttonClose.SetBounds(372, 132, 76, 26);
            buttonClose.Text = "Close";
            buttonClose.Click += (s, e) => Close();
            // Escape triggers Close through this button; while programming it is disabled and
            // FormClosing cancels the close as well.
            CancelButton = buttonClose;

            Controls.AddRange(new Control[] { labelFile, textBoxFile, buttonBrowse, labelPort, progressBar1, labelStatus, buttonProgram, buttonClose });
            FormClosing += (s, e) => { if (_Busy) e.Cancel = true; };
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog Dialog = new OpenFileDialog())
            {
                Dialog.Filter = "Intel HEX files (*.hex)|*.hex|All files (*.*)|*.*";
                Dialog.InitialDirectory = _Device.LocalVersionPath;
                // Suggests NetworkAppFileName when it is set and otherwise LocalAppFileName;
                // cancelling the dialog leaves the chosen file unchanged.
                Dialog.FileName = _Device.NetworkAppFileName != "" ? _Device.NetworkAppFileName : _Device.LocalAppFileName;
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                    textBoxFile.Text = Dialog.FileName;
            }
        }

        private void buttonProgram_Click(object sender, EventArgs e)
        {
            // The name is read here on the UI thread and handed to the worker, so the worker never
            // reads the text box.
            string FileName = textBoxFile.Text;
            if (FileName == "")
            {
                labelStatus.Text = "No firmware file is set for this device.";
                return;
            }

            // Everything is disabled before the thread starts, so a second click cannot begin a
            // parallel run on the same port; Finish undoes these steps.
            _Busy = true;
            buttonProgram.Enabled = false;
            buttonBrowse.Enabled = false;
            buttonClose.Enabled = false;
            progressBar1.Value = 0;
            labelStatus.Text = "Reading " + Path.GetFileName(FileName) + "...";

            Thread Worker = new Thread(() => ProgramFirmware(FileName));
            // A background thread does not keep the process alive if the application exits during
            // a run.
            Worker.IsBackground = true;
            Worker.Start();
        }

        /// <summary>
        /// Runs on the worker thread; ends by showing the outcome and enabling the buttons again.
        /// </summary>
        private void ProgramFirmware(string FileName)
        {
            string Outcome;
            MemoryBlock Image;

            try
            {
                // The whole file is parsed before the port is opened, so a file that fails to read
                // never reaches the device; only the listed file and argument exceptions become a
                // message.
                Image = new HexFileReader(FileName, clsBootLoader.MemorySize).Parse();
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                Finish("File error: " + ex.Message);
                return;
            }

            // A negative highest offset means the parser stored nothing, so a file with no data is
            // reported instead of being flashed.
            if (Image.HighestModifiedOffset < 0)
            {
                Finish("File error: " + Path.GetFileName(FileName) + " holds no program data.");
                return;
            }

            try
            {
                using (SerialPort Port = new SerialPort(_Port, clsBootLoader.BaudRate, Parity.None, 8, StopBits.One))
                {
                    // The write time-out reuses the boot loader's reply time-out, cast to int.
                    Port.WriteTimeout = (int)clsBootLoader.ReplyTimeout;
                    Port.Open();
                    labelStatus.SafeInvoke(l => l.Text = "Programming...");
                    clsBootLoader BootLoader = new clsBootLoader(Port);
                    // Maximum is set before Value on each call because ProgressBar rejects a Value
                    // above its Maximum; for Done 3 of Total 10 it sets Maximum to 10 and then
                    // Value to 3.
                    BootResult Result = BootLoader.Program(Image, (Done, Total) => progressBar1.SafeInvoke(p => { p.Maximum = Total; p.Value = Done; }));

                    // Formatted for every result, though only the failure messages use it; a
                    // FailedAddress of 0x1A40 reads "001A40h".
                    string Address = string.Format("{0:X6}h", BootLoader.FailedAddress);
                    switch (Result)
                    {
                        case BootResult.Success: Outcome = "Firmware programmed and verified; the device is running it."; break;
                        case BootResult.TimedOut: Outcome = "Time-out: no reply from the device at address " + Address + "."; break;
                        case BootResult.BadReply: Outcome = "The device refused the packet at address " + Address + "."; break;
                        // Any result other than the three named ones is reported as a verify
                        // failure.
                        default: Outcome = "Verify failed at address " + Address + "."; break;
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidOperationException || ex is TimeoutException || ex is ArgumentException)
            {
                // Errors while opening or using the port, including a write time-out, become one
                // message that names the port; the using block has already closed it.
                Outcome = "Port " + _Port + " error: " + ex.Message;
            }
            // The success path and the port-error path both end here.
            Finish(Outcome);
        }

        private void Finish(string Outcome)
        {
            // Called from the worker, so the UI work goes through SafeInvoke. _Busy is cleared
            // last, after the buttons are enabled. Browse is enabled too, but stays hidden outside
            // checkout mode.
            this.SafeInvoke(f =>
            {
                labelStatus.Text = Outcome;
                buttonProgram.Enabled = true;
                buttonBrowse.Enabled = true;
                buttonClose.Enabled = true;
                _Busy = false;
            });
        }
    }
}
