/*
 * Fills in the Elite Pro V3 description held in fields inherited from clsObribexDeviceBase: where
 * the firmware image and the manual are found, the file type for saved settings, the text used to
 * find the device over USB, a table of model names by number, and the lists of supported model
 * names and firmware versions. Everything is set in the constructor. A derived device therefore
 * sees these values as soon as its own constructor body runs.
 */
using System.Management;
using System.Windows.Forms;

namespace nsBelraTra.Devices.EliteProV3
{
    public class clsEliteProV3Base : clsObribexDeviceBase
    {

        public clsEliteProV3Base()
        {
            _NetworkAppFileName = @"L:\PROG_SRC\A14271\A14271.hex";
            // The local firmware copy sits in a folder named for 3.30, the last version in the
            // supported list below.
            _LocalVersionPath = Application.StartupPath + @"\EliteProV3\V3.30";
            _LocalAppFileName = _LocalVersionPath + @"\A14271.hex";
            _ManualFileName = Application.StartupPath + @"\EliteProV3\manual.pdf";

            _ModelNumberTag = "T1.01";
            _FileExtension = "Pro3";
            _FileFilter = "Elite Pro V3 files (*.Pro3)|*.Pro3";
            _SupportFaultResetButton = true;
            _UsbSearchString = "Elite Pro";

            // Model names are indexed by number. EP2 names take indices 0 to 31 and EP4 names take
            // 32 to 63. Each block starts with its NO CTID entry, then its 14 rated models, then
            // UNDEFINED padding.
            _strDeviceModels = new string[] {"EP2 NO CTID", "EP2020-000", "EP2040-000", "EP2060-000", "EP2075-000", "EP2100-000", "EP2125-000", "EP2150-000", "EP2200-000", "EP2250-000", "EP2300-000", "EP2400-000", "EP2500-000", "EP2600-000", "EP2700-000", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED",
                                             "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED",
                                             "EP4 NO CTID", "EP4020-000", "EP4040-000", "EP4060-000", "EP4075-000", "EP4100-000", "EP4125-000", "EP4150-000", "EP4200-000", "EP4250-000", "EP4300-000", "EP4400-000", "EP4500-000", "EP4600-000", "EP4700-000", "EP4 UNDEFINED", "EP4 UNDEFINED",
                                             "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED" };
            // Only the rated models are added. Indices 1 to 14 give EP2020-000 to EP2700-000, and
            // 33 to 46 give EP4020-000 to EP4700-000, so the NO CTID and UNDEFINED names are left
            // out.
            for (int i = 1; i <= 14; i++)
            {
                _SupportedModelNumbers.Add(_strDeviceModels[i]);
            }
            for (int i = 33; i <= 46; i++)
            {
                _SupportedModelNumbers.Add(_strDeviceModels[i]);
            }

            // Firmware versions are kept as text, one for every step from 3.00 to 3.30, 31 entries
            // in all.
            _SupportedFirmwareVersions.Add("3.00");
            _SupportedFirmwareVersions.Add("3.01");
            _SupportedFirmwareVersions.Add("3.02");
            _SupportedFirmwareVersions.Add("3.03");
            _SupportedFirmwareVersions.Add("3.04");
            _SupportedFirmwareVersions.Add("3.05");
            _SupportedFirmwareVersions.Add("3.06");
            _SupportedFirmwareVersions.Add("3.07");
            _SupportedFirmwareVersions.Add("3.08");
            _SupportedFirmwareVersions.Add("3.09");
            _SupportedFirmwareVersions.Add("3.10");
            _SupportedFirmwareVersions.Add("3.11");
            _SupportedFirmwareVersions.Add("3.12");
            _SupportedFirmwareVersions.Add("3.13");
            _SupportedFirmwareVersions.Add("3.14");
            _SupportedFirmwareVersions.Add("3.15");
            _SupportedFirmwareVersions.Add("3.16");
            _SupportedFirmwareVersions.Add("3.17");
            _SupportedFirmwareVersions.Add("3.18");
            _SupportedFirmwareVersions.Add("3.19");
            _SupportedFirmwareVersions.Add("3.20");
            _SupportedFirmwareVersions.Add("3.21");
            _SupportedFirmwareVersions.Add("3.22");
            _SupportedFirmwareVersions.Add("3.23");
            _SupportedFirmwareVersions.Add("3.24");
            _SupportedFirmwareVersions.Add("3.25");
            _SupportedFirmwareVersions.Add("3.26");
            _SupportedFirmwareVersions.Add("3.27");
            _SupportedFirmwareVersions.Add("3.28");
            _SupportedFirmwareVersions.Add("3.29");
            _SupportedFirmwareVersions.Add("3.30");
        }
    }
}
