using nsBelraTra;

namespace MicrochipPic18Bootloader
{
    /// <summary>
    /// Firmware upgrade window for the Trooper Pro (every product but the Elite Pro and the
    /// Cortex LT); shown modally from Tools > Upgrade Firmware.
    /// </summary>
    public class FormTPFlashProgrammer : FormBootProgrammer
    {
        public FormTPFlashProgrammer(IObribexDevice Device, string Port, bool InCheckoutMode) : base(Device, Port, InCheckoutMode)
        {
            Name = "FormTPFlashProgrammer";
        }
    }
}
