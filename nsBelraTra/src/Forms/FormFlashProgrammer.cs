using MicrochipPic18Bootloader;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Firmware upgrade window for the Elite Pro V3 and the Cortex LT V2; shown modally from
    /// Tools > Upgrade Firmware. Same bootloader framing as the Trooper Pro.
    /// </summary>
    public class FormFlashProgrammer : FormBootProgrammer
    {
        public FormFlashProgrammer(IObribexDevice Device, string Port, bool InCheckoutMode) : base(Device, Port, InCheckoutMode)
        {
            Name = "FormFlashProgrammer";
        }
    }
}
