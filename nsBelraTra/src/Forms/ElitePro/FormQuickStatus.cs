using System.Linq;

namespace nsBelraTra.Forms.ElitePro
{
    /// <summary>
    /// The drive's status at a glance, bound like a block window: the drive status (H1.16), the
    /// measured line velocity (G2.01, the speed the zero speed block watches), the current
    /// feedback (G1.12) and the two active fault words (K2.03, K2.04).
    /// </summary>
    public class FormQuickStatus : FormBlockBase
    {
        static readonly string[] StatusTags = { "H1.16", "G2.01", "G1.12", "K2.03", "K2.04" };

        public FormQuickStatus(IObribexDevice dev)
            : base(dev, "FormQuickStatus", 0, "Quick Status", StatusTags.Select(Tag => dev[Tag]).ToList())
        {
        }
    }
}
