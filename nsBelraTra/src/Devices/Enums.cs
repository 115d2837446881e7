using System.Linq;
using System.Runtime.CompilerServices;

namespace nsBelraTra.Devices
{
    /// <summary>
    /// Numbers here are device identification codes, so they must match what the drive reports.
    /// </summary>
    public enum ProductIds
    {
        idEliteProV3 = 0x0001,
        idCortexLTV2 = 0x0011,
        idTrooperPro = 0x0021,
    }

    /// <summary>
    /// How a raw register value is shown. The small positive values are numeric units, the values
    /// from -0x8000 up name lists of text choices, and the values from 0x4000 up name variable link
    /// destination or source lists.
    /// </summary>
    public enum UnitsType
    {
        BASE10 = 0,         // Base 10 (0,1,2,3... 255)
        PERCENT,            // Percent (0%, 0.1%, 0.2%, .....100%)
        /// <summary>
        /// Example: with Scale 10, a raw value of 600 becomes 600 / (10 * 10) = 6 Hz.
        /// </summary>
        HZ,                 // Hz.  Device Values need to be divided by its associated Scale param * 10
        AMPS,               // Amps
        RPM,                // Rotations per minute
        VOLTS,              // Volts
        CENTIGRADE,         // Degrees Centigrade
        MINS,               // Minutes
        SECS,               // Seconds
        INCHES,             // Inches
        BASE16_NO0X,        // Base 16, without the '0x' characters (eg  'FE') or values such as 'FFFF' for analog output destinations
        /// <summary>
        /// -0x8001 + 1 equals -0x8000, the lowest 16-bit signed value, so list types start there
        /// and never collide with the numeric units.
        /// </summary>
        DISABLED_ENABLED = (-0x8001 + 1),
        FREQ_SONIC = (-0x8001 + 2),
        NONE_ODD_EVEN = (-0x8001 + 3),
        BAUD_RATE = (-0x8001 + 4),
        STOPMODE = (-0x8001 + 5),
        STARTMODE = (-0x8001 + 6),
        DC_AC = (-0x8001 + 7),
        AUTO_ON = (-0x8001 + 8),
        POS_NEG = (-0x8001 + 9),
        MOM_MAIN = (-0x8001 + 10),
        OFF_ON = (-0x8001 + 11),
        FALSE_TRUE = (-0x8001 + 12),
        NO_YES = (-0x8001 + 13),
        AFB_TFB_EFB = (-0x8001 + 14),
        FREQ_DIG = (-0x8001 + 15),
        VOLT_CUR = (-0x8001 + 16),
        UNI_BI = (-0x8001 + 17),
        SRC_TAG = (-0x8001 + 18),
        DEST_TAG = (-0x8001 + 19),
        OL_CL = (-0x8001 + 20),
        NORM_STEP = (-0x8001 + 21),
        A_B = (-0x8001 + 22),
        NONE_A_B_C = (-0x8001 + 23),
        STOPBIT = (-0x8001 + 24),
        DRIVESTATUS = (-0x8001 + 25),
        STANDARD_ADVANCED = (-0x8001 + 26),
        DRIVE_MODEL_NUM_EP = (-0x8001 + 27),
        ABCD_JOG_LOCAL = (-0x8001 + 28),
        LOCAL_MODES = (-0x8001 + 29),
        FWD_REV = (-0x8001 + 30),
        PRO_LG_MODE = (-0x8001 + 31),
        TIMER_MODES = (-0x8001 + 32),
        TIMER_STATUS = (-0x8001 + 33),
        OFFLINE_ONLINE = (-0x8001 + 34),
        FAULT_DESC = (-0x8001 + 35),
        ALARM_DESC = (-0x8001 + 36),
        TACH_J1 = (-0x8001 + 37),
        TACH_J2 = (-0x8001 + 38),
        TACH_J3 = (-0x8001 + 39),
        VEL_EXT_TORQ = (-0x8001 + 40),
        BASE16 = (-0x8001 + 41),
        BASE2 = (-0x8001 + 42),
        AUTO_50_60 = (-0x8001 + 43),
        MODEL_TYPE = (-0x8001 + 44),
        INVALID_VALID = (-0x8001 + 45),
        DIAMETER_SELECT = (-0x8001 + 46),
        CLASSICAL_LINEAR = (-0x8001 + 47),
        ACCEL_DECEL = (-0x8001 + 48),
        INERTIA_STATUS = (-0x8001 + 49),
        ENCODER_TYPE = (-0x8001 + 50),
        DOWN_UP_AUTO = (-0x8001 + 51),
        EEPROM_FAULT_CODES = (-0x8001 + 52),
        RESET_SOURCES = (-0x8001 + 53),
        TIMEOUT_ACTION = (-0x8001 + 54),
        ERROR_OK = (-0x8001 + 55),
        EP_OPTION_BOARD = (-0x8001 + 56),
        MANUAL_AUTO = (-0x8001 + 57),
        CONTROLLER_ACTION = (-0x8001 + 58),
        BRAKE_DELAY_MODES = (-0x8001 + 59),
        BRAKE_MODE = (-0x8001 + 60),
        LINEAR_CLASSICAL = (-0x8001 + 61),
        OFF_RESET_PRESET = (-0x8001 + 62),
        STATIC_DHCP = (-0x8001 + 63),
        DHCP_STATUS = (-0x8001 + 64),
        LT_STOP_BITS = (-0x8001 + 65),
        LT_PROC_ORDER_BLOCKS = (-0x8001 + 66),
        LT_LG_MODE = (-0x8001 + 67),
        PROGRAM_RUN_MODE = (-0x8001 + 68),
        SOCKET_STATUS = (-0x8001 + 69),
        FREQ_COUNT_ENCODER = (-0x8001 + 70),
        VEL_TORQ = (-0x8001 + 71),
        DRIVE_MODEL_NUM_TP = (-0x8001 + 72),
        TP_OPTION_BOARD = (-0x8001 + 73),
        DOWN_UP_QUAD_QUADINV = (-0x8001 + 74),
        /// <summary>
        /// 0x4000 is 16384; DIN1 through AOUT2 take 16384 to 16403 in sequence, so inserting an
        /// entry would renumber every one after it.
        /// </summary>
        VAR_DIN1_DEST = (0x4000 + 0),
        VAR_DIN2_DEST = (0x4000 + 1),
        VAR_DIN3_DEST = (0x4000 + 2),
        VAR_DIN4_DEST = (0x4000 + 3),
        VAR_DIN5_DEST = (0x4000 + 4),
        VAR_DIN6_DEST = (0x4000 + 5),
        VAR_DIN7_DEST = (0x4000 + 6),
        VAR_FIN_DEST = (0x4000 + 7),
        VAR_AIN1_DEST = (0x4000 + 8),
        VAR_AIN2_DEST = (0x4000 + 9),
        VAR_AIN3_DEST = (0x4000 + 10),
        VAR_AIN4_DEST = (0x4000 + 11),
        VAR_AIN5_DEST = (0x4000 + 12),
        VAR_ROUT1_SRC = (0x4000 + 13),
        VAR_ROUT2_SRC = (0x4000 + 14),
        VAR_ROUT3_SRC = (0x4000 + 15),
        VAR_AUXLEDOUT_SRC = (0x4000 + 16),
        VAR_FDOUT_SRC = (0x4000 + 17),
        VAR_AOUT1_SRC = (0x4000 + 18),
        VAR_AOUT2_SRC = (0x4000 + 19),
        // The sign bit every list type above has set, and no numeric type has.
        NonNumeric = 0x8000,
    }   // UnitsType

    // Used when source or destination parameters call for INHIBIT capability
    public enum InhibitSrcDestType
    {
        /// <summary>
        /// The negative values let these flags share one field with ordinary, non-negative
        /// settings.
        /// </summary>
        INHIBIT_BOTH = -3,      // allow inhibitsource and inhibit destination
        INHIBIT_DEST = -2,      // show only INHIBIT DEST (used by source parameters)
        INHIBIT_SRC = -1,       // show only INHIBIT SRC (used by destination parameters)
        ALLOW = 0,
    }

    // Parameters that the user cannot edit.
    public enum AccessType
    {
        RO = -2,        // read only
        /// <summary>
        /// Writing an ICR value while the drive is online makes the drive fault, so it must be
        /// offline first.
        /// </summary>
        ICR = -1,       // Only Read or Write this value when drive is offline.  Writing while online causes drive to fault.
        RW = 0,         // Writable   
    }

    // tells if a parameter should be treated as an unsigned integer or a signed integer
    public enum TreatAsType
    {
        /// <summary>
        /// Decides whether a 16-bit register value is read as 0..65535 or as -32768..32767.
        /// </summary>
        UNSIGNED = -1,
        SIGNED = 0,
    }

    /// <summary>
    /// Alarm codes reuse the matching fault code numbers where the condition is the same, for
    /// example 102 and 505.
    /// </summary>
    public enum AlarmCodes
    {
        almNONE = 0,
        almFIELD_OV = 102,
        almFIELD_OC = 103,
        almFOLDBACK = 201,
        almEEPROM_WRITE = 505,
    }   // AlarmCodes

    public enum FaultCodes
    {
        /// <summary>
        /// The hundreds digit groups related faults: 1xx field, 2xx armature, 3xx feedback, 5xx
        /// board and memory.
        /// </summary>
        fltcodeNONE = 0,
        fltcodeFIELD_LOSS = 101,
        fltcodeFIELD_OV = 102,
        fltcodeFIELD_OC = 103,
        fltcodeARM_OC = 201,
        fltcodeARM_OV = 202,
        fltcodeFEEDBACK_LOSS = 301,
        fltcodeOVERSPEED = 302,
        fltcodePHASE_LOSS = 402,
        fltcodeCTID_ERROR = 501,
        fltcodeTHERMISTOR_OPEN = 502,
        fltcodeKEYPAD_DIS = 503,
        fltcodeEEPROM_READ_FAULT = 504,
        fltcodeEEPROM_WRITE_FAULT = 505,
        fltcodeIO_PORT_A0 = 506,
        fltcodeIO_PORT_A1 = 507,
        fltcodeIO_PORT_B0 = 508,
        fltcodeEXT_FAULT = 601,
        fltcodeHS_OT = 602,
        fltcodeCROSSOVER_FB = 701,
        fltcodeCROSSOVER_OL = 702,
        fltcodeMOTOR_DATA = 703,
    }

    /// <summary>
    /// These Frame enumeration values correspond to the first digit of the Hex register addresses.
    /// eg, 
    ///     ACCELACTIVE register address = 1014h.  This register is assigned to Block0.
    ///     Accel1Local register address = 500Ah.  This register is assigned to Block2.  
    /// </summary>
    public enum Groups
    {
        /// <summary>
        /// Numbering starts at 1 so that 0 is never a valid group.
        /// </summary>
        A = 1,
        B = 2,
        C = 3,
        D = 4,
        E = 5,
        F = 6,
        G = 7,
        H = 8,
        I = 9,
        J = 10,
        K = 11,
        L = 12,
        M = 13,
        N = 14,
        O = 15,
        P = 16,
        Q = 17,
        R = 18,
        S = 19,
        T = 20,
        U = 21,
        V = 22,
        W = 23,
        X = 24,
        Y = 25,
        Z = 26,
        AA = 27,
        BB = 28,
        /// <summary>
        /// Internal link tags live in CC, and DD takes the ones CC cannot hold.
        /// </summary>
        CC = 29,        // internal links
        DD = 30,        // internal links overflow from CC
        EE = 31,        // menu parameters

    }   // enum Groups



}   // namespace nsBelraTra.Devices
