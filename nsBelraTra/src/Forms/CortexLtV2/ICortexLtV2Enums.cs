using System.Text;

namespace nsBelraTra.Forms.CortexLtV2
{
    /// <summary>
    /// used for ApplicationBuilder combo boxes
    /// Each enum string value is saved in the tag for each combo box
    /// </summary>
    internal enum WizPages
    {
        /// <summary>
        /// Page names are stored as strings in combo box tags, so renaming an entry breaks the
        /// lookup of saved tags.
        /// </summary>
        NONE,
        INTRO,
        SELECT_APP,
        UNWINDER_TYPE,
        VEL_TORQ,
        DIA_METHOD,
        SENSOR,
        LINE_SPEED,
        ROLL_SPEED,
        DIAMETER,
        DANCER_POSITION,
        TENSION_SETPOINT,
        BASE_TORQUE,
        FINISH
    }

    internal enum ApplicationTypes
    {
        /// <summary>
        /// NO_SELECTION is 0, so a value that was never set counts as not chosen.
        /// </summary>
        NO_SELECTION,
        WINDER,
        UNWINDER,
        SURFACE
    }

    internal enum UnwinderTypes
    {
        NO_SELECTION,
        DRIVEN,
        BRAKE,
    }

    internal enum Modes
    {
        NO_SELECTION,
        VELOCITY,
        TORQUE
    }

    // Encoder functions
    internal enum SignalFunctions
    {
        NONE,
        LINE_SPEED,
        ROLL_SPEED,
        EXT_DIAMETER,
        DANCER_POSITION,
        TENSION_SETPOINT,
        BASE_TORQUE,
        DANCER_FEEDBACK,
        LOADCELL_FEEDBACK,
        ROLL_REVOLUTIONS,
        LINE_REVOLUTIONS,
        LINE_SPEED_AND_REVOLUTIONS
    }

    /// <summary>
    /// Need a different "set" of inputs for the different methods
    /// </summary>
    internal enum Sensors
    {
        /// <summary>
        /// NO_SELECTION means nothing has been picked yet, while NONE is a real choice of no
        /// sensor.
        /// </summary>
        NO_SELECTION,
        NONE,
        DANCER,
        LOADCELL
    }

    internal enum DiaMethods
    {
        /// <summary>
        /// NONE is a real choice of no diameter method, unlike NO_SELECTION.
        /// </summary>
        NO_SELECTION,
        NONE,
        EXTERNAL,
        ROLL_REVOLUTIONS,
        LINE_REVOLUTIONS,
        LINE_ROLL_SPEED
    }

    internal enum DancerTypes
    {
        NO_SELECTION,
        GRAVITY,
        AIR_LOADED
    }

    internal enum SignalInputs
    {
        /// <summary>
        /// NONE is 0, so a signal with no input assigned has the default value.
        /// </summary>
        NONE,
        AIN1,
        AIN2,
        AIN3,
        AIN4,
        FIN1,
        FIN2

    }
}
