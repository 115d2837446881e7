/*
 * Configures the shared device base class for the Cortex LT V2 model: file locations, model and
 * USB identifiers, the file extension and filter, which UI controls apply, and the firmware
 * versions it accepts. It also maps a five-digit tag straight to a register address and formats a
 * raw firmware register value as a dotted version string. The enumerations give names to numeric
 * codes that this model's parameters use.
 */
using System.Globalization;

namespace nsBelraTra.Devices.CortexLtV2
{
    public class clsCortexLtV2Base : clsObribexDeviceBase
    {
        /// <summary>
        /// base() runs before any of these assignments, so each value set here replaces whatever
        /// the base constructor left in the same field.
        /// </summary>
        public clsCortexLtV2Base() : base()
        {
            _NetworkAppFileName = "L:\\PROG_SRC\\A14524\\A14524.hex";
            _LocalVersionPath = System.Windows.Forms.Application.StartupPath + "\\CortexLtV2\\V2.0.4";
            // The application file path is built from _LocalVersionPath, so changing the version
            // folder on the line above moves both paths together.
            _LocalAppFileName = _LocalVersionPath + "\\A14524.hex";
            _ManualFileName = System.Windows.Forms.Application.StartupPath + "\\CortexLtV2\\manual.pdf";
            _ModelNumberTag = "00003";
            _FileExtension = "LT2";
            _FileFilter = "Cortex LT V2 files (*.LT2)|*.LT2";
            _SupportFaultResetButton = false;
            _SupportPgmRunRadioButtons = true;
            _SupportedModelNumbers.Add("D14523-000");
            _UsbSearchString = "Cortex LT";
            // These are written in the dotted form that FormatFirmwareVersion produces, one digit
            // per component.
            _SupportedFirmwareVersions.Add("2.0.0");
            _SupportedFirmwareVersions.Add("2.0.1");
            _SupportedFirmwareVersions.Add("2.0.2");
            _SupportedFirmwareVersions.Add("2.0.3");
            _SupportedFirmwareVersions.Add("2.0.4");

            // Each index is a model code read from 00003.
            _strDeviceModels = new string[] { "D14523-000" };
        }

        /// <summary>
        /// Under CalculateRegisterAddress this tag resolves to register address 2.
        /// </summary>
        protected override string FirmwareVersionTag { get { return "00002"; } }

        /// <summary>
        /// The register value's digits joined with dots, e.g. 204 -> "2.0.4".
        /// </summary>
        protected override string FormatFirmwareVersion(int RawVersion)
        {
            return string.Join(".", RawVersion.ToString().ToCharArray());
        }

        /// <summary>
        /// The tag is the parameter number, which is the register address; anything other than
        /// five digits gives 0.
        /// </summary>
        public override int CalculateRegisterAddress(string Tag)
        {
            int Address;

            // NumberStyles.None rejects signs and whitespace, so "00003" gives 3 but "-0003" gives
            // 0. A null Tag is not handled here, and Tag.Length throws NullReferenceException.
            if (Tag.Length != 5 || !int.TryParse(Tag, NumberStyles.None, CultureInfo.InvariantCulture, out Address))
                return 0;

            return Address;
        }

        /// <summary>
        /// Every member has an explicit value, so adding or reordering names does not shift the
        /// codes. IL21 to IL30 continue at 48, after STARTSTOP.
        /// </summary>
        public enum ProcessingOrder
        {
            EMPTY = 0,
            APP_CALC = 1,
            PID1 = 2,
            LEN_CALC = 3,
            REFSEL1 = 4,
            REFSEL2 = 5,
            SUM1 = 6,
            SUM2 = 7,
            THRESH1 = 8,
            THRESH2 = 9,
            THRESH3 = 10,
            THRESH4 = 11,
            SWI1 = 12,
            SWI2 = 13,
            SWI3 = 14,
            SWI4 = 15,
            TIMER1 = 16,
            TIMER2 = 17,
            TIMER3 = 18,
            TIMER4 = 19,
            IL1 = 20,
            IL2 = 21,
            IL3 = 22,
            IL4 = 23,
            IL5 = 24,
            IL6 = 25,
            IL7 = 26,
            IL8 = 27,
            IL9 = 28,
            IL10 = 29,
            IL11 = 30,
            IL12 = 31,
            IL13 = 32,
            IL14 = 33,
            IL15 = 34,
            IL16 = 35,
            IL17 = 36,
            IL18 = 37,
            IL19 = 38,
            IL20 = 39,
            TURRET = 40,
            LG1 = 41,
            LG2 = 42,
            LG3 = 43,
            LG4 = 44,
            PID2 = 45,
            BRAKE = 46,
            STARTSTOP = 47,

            IL21 = 48,
            IL22 = 49,
            IL23 = 50,
            IL24 = 51,
            IL25 = 52,
            IL26 = 53,
            IL27 = 54,
            IL28 = 55,
            IL29 = 56,
            IL30 = 57
        }

        public enum DiameterSelectModes
        {
            NONE = 0,
            EXTERNAL = 1,
            ROLLREVS = 2,
            LINEREVS = 3,
            LINE_ROLL = 4
        }

        public enum LogicGateModes
        {
            AND = 0,
            NAND = 1,
            OR = 2,
            NOR = 3,
            XOR = 4,
            NXOR = 5,
            NOT = 6,
            GT = 7,
            GEQ = 8,
            LT = 9,
            LEQ = 10,
            EQ = 11,
            NOT_EQ = 12,
            ABS = 13,
            NEG_ABS = 14,
            NEGATE = 15,
            ADD = 16,
            SUB = 17,
            MULT = 18,
            FILTER = 19,
            SRFF = 20,
            PELATCH = 21,
            NELATCH = 22,
            DIV = 23
        }
    }
}
