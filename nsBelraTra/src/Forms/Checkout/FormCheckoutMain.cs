// Each family's checkout window: the shared window with the family's checkout file extension,
// one of those MDIFormMain.ValidateFileClose never asks to save.
namespace nsBelraTra.Forms.ElitePro.Checkout
{
    public class FormCheckoutMain : nsBelraTra.Forms.Checkout.FormCheckoutBase
    {
        public FormCheckoutMain(MDIFormMain Main)
            : base(Main, "pro3chk")
        {
        }
    }
}

namespace nsBelraTra.Forms.CortexLtV2.Checkout
{
    public class FormCheckoutMain : nsBelraTra.Forms.Checkout.FormCheckoutBase
    {
        public FormCheckoutMain(MDIFormMain Main)
            : base(Main, "lt2chk")
        {
        }
    }
}

namespace nsBelraTra.Forms.TrooperPro.Checkout
{
    public class FormCheckoutMain : nsBelraTra.Forms.Checkout.FormCheckoutBase
    {
        public FormCheckoutMain(MDIFormMain Main)
            : base(Main, "tprochk")
        {
        }
    }
}
