using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace nsBelraTra.Forms.Checkout
{
    /// <summary>
    /// The checkout window each family's FormCheckoutMain names its extension for. A checkout
    /// file is a device file saved with that extension; the main window never asks to save one
    /// (ValidateFileClose). The window opens such a file into the device, takes the device online
    /// or offline, and opens the window of any of the device's menu blocks.
    /// </summary>
    public class FormCheckoutBase : Form
    {
        private MDIFormMain _Main;
        private IObribexDevice _Device;
        private string _Extension;
        private Button buttonOnline;
        private Button buttonOffline;
        private ListBox listBoxBlocks;

        public FormCheckoutBase(MDIFormMain Main, string Extension)
        {
            _Main = Main;
            _Device = Main.ObribexDevice;
            _Extension = Extension;

            Name = "FormCheckoutMain";
            Text = "Checkout - " + _Device.FullName;
            ClientSize = new Size(320, 360);

            Button buttonOpen = AddButton("Open Checkout File...", 12);
            buttonOpen.Click += buttonOpen_Click;
            buttonOnline = AddButton("Go Online", 44);
            buttonOnline.Click += (s, e) => _Main.GoOnline();
            buttonOffline = AddButton("Go Offline", 76);
            buttonOffline.Click += (s, e) => _Main.GoOffline();

            listBoxBlocks = new ListBox();
            listBoxBlocks.SetBounds(12, 112, 296, 204);
            listBoxBlocks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            foreach (GroupBlockItem Block in _Device.MenuBlocks)
                listBoxBlocks.Items.Add(Block.Code + ": " + Block.Name);
            listBoxBlocks.DoubleClick += (s, e) => OpenSelectedBlock();
            Controls.Add(listBoxBlocks);

            Button buttonBlock = AddButton("Open Block", 324);
            buttonBlock.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonBlock.Click += (s, e) => OpenSelectedBlock();

            OnlineStatusChanged(_Device.Online);
            _Device.OnlineStatusChanged += OnlineStatusChanged;
            FormClosed += (s, e) => _Device.OnlineStatusChanged -= OnlineStatusChanged;
        }

        Button AddButton(string Caption, int Top)
        {
            Button Btn = new Button();
            Btn.Text = Caption;
            Btn.SetBounds(12, Top, 160, 26);
            Controls.Add(Btn);
            return Btn;
        }

        void OnlineStatusChanged(bool NewState)
        {
            buttonOnline.Enabled = !NewState;
            buttonOffline.Enabled = NewState;
        }

        void buttonOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.DefaultExt = _Extension;
            Dialog.Filter = _Device.ShortName + " checkout files (*." + _Extension + ")|*." + _Extension;
            if (Dialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenCheckoutFile(Dialog.FileName);
            }
            Dialog.Dispose();
        }

        /// <summary>
        /// Opens a checkout file into the device through the main window, which reports any
        /// error. Online, the file's values go to the drive, which must not be running. Returns
        /// OpenFile's code, or -1 when refused.
        /// </summary>
        internal int OpenCheckoutFile(string FileName)
        {
            if (_Device.Online && _Main.DeviceInRunModeCheck())
            {
                return -1;
            }
            int Ret = _Main.OpenFile(FileName);
            if (Ret == 0)
            {
                _Device.FileNeedsSaving = false;
            }
            return Ret;
        }

        /// <summary>
        /// Opens the selected block's window through the main window, which works from a parameter
        /// tag: the block's first parameter, else the block code with index 01.
        /// </summary>
        void OpenSelectedBlock()
        {
            if (listBoxBlocks.SelectedIndex < 0)
                return;

            string Code = _Device.MenuBlocks[listBoxBlocks.SelectedIndex].Code;
            clsParameter First = _Device.Params.Values.Where(p => p.GroupBlock == Code).OrderBy(p => p.RegisterAddress).FirstOrDefault();
            _Main.OpenAppropriateDeviceForm(First != null ? First.Tag : Code + ".01");
        }
    }
}
