using System.IO;
using System.Windows.Forms;

namespace nsBelraTra.Devices.TrooperPro
{
    /// <summary>
    /// Fixed file paths, file type, USB search text, model list and firmware list for this drive
    /// type.
    /// </summary>
    public class clsTrooperProBase : clsObribexDeviceBase
    {
        public clsTrooperProBase()
        {
            _LocalVersionPath = Application.StartupPath + @"\TrooperPro\V1.00";
            _ManualFileName = Application.StartupPath + @"\TrooperPro\manual.pdf";

            _ModelNumberTag = "T1.01";
            _FileExtension = "TPro";
            _FileFilter = "Trooper Pro files (*.TPro)|*.TPro";
            _SupportFaultResetButton = true;
            _UsbSearchString = "Trooper Pro";

            // Each index is a model code read from T1.01. Only code 0 has a rated current.
            _strDeviceModels = new string[] { "TPR902-000", "TPR905-000" };
            _SupportedModelNumbers.Add(_strDeviceModels[0]);

            // Firmware versions are "x.yy", the T1.04 value with a dot after the first digit.
            _SupportedFirmwareVersions.Add("1.00");
        }
    }
}
