namespace nsBelraTra.Forms
{
    /// <summary>
    /// Used by FormReadWriteCancel
    /// </summary>
    public enum enumChoice
    {
        /// <summary>
        /// CANCEL is first, so it is the default value of 0.
        /// </summary>
        CANCEL,
        READ,
        WRITE
    }

    /// <summary>
    /// Menu item Turning motor data parameters on or off to
    /// </summary>
    public enum MotorDataSelectionType
    {
        /// <summary>
        /// ABORT stops the operation, unlike NONE, which means nothing was chosen yet.
        /// </summary>
        NONE = 0,
        INCLUDE_MOTOR_DATA = 1,
        EXCLUDE_MOTOR_DATA = 2,
        ABORT = 3
    }   // enum MotorDataSelectionType

} // nsBelraTra
