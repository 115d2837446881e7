using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace nsBelraTra
{
    public partial class MDIFormMain : Form
    {
        /// <summary>
        /// Wired in all three family menus and enabled only offline.
        /// </summary>
        private void ChangeModelVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nsBelraTra.Forms.FormChangeModelVersion f = new nsBelraTra.Forms.FormChangeModelVersion(ObribexDevice);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                ChangeModelVersion(f.ModelNumber, f.FirmwareVersion);
            }
            f.Close();
        }

        /// <summary>
        /// Makes the device anew as another model or firmware version of its family. The values
        /// and notes go to a temporary device file; the windows are closed and the device
        /// destroyed; the new device is created and the file, its header rewritten to the new
        /// model and version, is opened into it. Values whose tag the new device lacks, or that lie
        /// outside the new parameter's range, are left out. If the new device cannot be made, the
        /// old one is made again from the same file. Returns true when the device changed.
        /// </summary>
        internal bool ChangeModelVersion(string ModelNumber, string Version)
        {
            string DeviceName = ObribexDevice.FullName;
            string OldModelNumber = ObribexDevice.ModelNumberString;
            string OldVersion = ObribexDevice.SoftwareFirmwareVersion;
            bool OldNeedsSaving = ObribexDevice.FileNeedsSaving;
            string FileName = FullPathFilename;

            if (ModelNumber == OldModelNumber && Version == OldVersion)
            {
                return false;
            }

            string TempFile = Path.GetTempFileName();
            // SaveValuesToFile returns true when saving fails.
            if (ObribexDevice.SaveValuesToFile(TempFile))
            {
                File.Delete(TempFile);
                MessageBox.Show(this, "Error Saving File!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // As in File > Close, the children go first because each was built around the device.
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
            DestroyDevice();

            bool Changed = CreateDevice(DeviceName, ModelNumber, Version).Value == clsDeviceCreationErrorCodes.DeviceCreationErrorCodes.NO_ERROR;
            if (!Changed)
            {
                // CreateDevice has told the user why; put the old device back.
                CreateDevice(DeviceName, OldModelNumber, OldVersion);
            }

            if (ObribexDevice != null)
            {
                FitFileToDevice(TempFile);
                OpenFile(TempFile);
                FullPathFilename = FileName;
                SetTitleBarText(Path.GetFileName(FileName));
                // The file on disk still holds the old model.
                ObribexDevice.FileNeedsSaving = Changed || OldNeedsSaving;
            }

            File.Delete(TempFile);
            return Changed;
        }

        /// <summary>
        /// Rewrites a device file saved from another model or version of the family so that
        /// OpenAndAssignValuesFromFile takes it: the header names the present device, and
        /// parameters the device lacks or whose value is outside its range are dropped (children
        /// are kept; their range follows their parent when the file is opened).
        /// </summary>
        void FitFileToDevice(string FileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(FileName);

            doc.SelectSingleNode("/ObribexFile/Header/ModelNumber").InnerText = ObribexDevice.ModelNumberString;
            doc.SelectSingleNode("/ObribexFile/Header/Version").InnerText = ObribexDevice.SoftwareFirmwareVersion;

            List<XmlNode> Dropped = new List<XmlNode>();
            foreach (XmlNode Node in doc.SelectNodes("/ObribexFile/Parameters/Parameter"))
            {
                string Tag = Node.Attributes["Tag"].Value;
                int Value = int.Parse(Node.Attributes["Value"].Value, System.Globalization.CultureInfo.InvariantCulture);
                if (!ObribexDevice.IsValidTag(Tag) ||
                    (!ObribexDevice[Tag].Child && (Value < ObribexDevice[Tag].Min || Value > ObribexDevice[Tag].Max)))
                {
                    Dropped.Add(Node);
                }
            }
            foreach (XmlNode Node in Dropped)
            {
                Node.ParentNode.RemoveChild(Node);
            }

            doc.Save(FileName);
        }

        private void tpCheckoutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!IsFormAlreadyOpen("FormCheckoutMain"))
            {
                // The checkout form takes the main form itself rather than the device.
                nsBelraTra.Forms.TrooperPro.Checkout.FormCheckoutMain form = new nsBelraTra.Forms.TrooperPro.Checkout.FormCheckoutMain(this);
                form.MdiParent = this;
                form.Show();
            }
        }
    }
}
