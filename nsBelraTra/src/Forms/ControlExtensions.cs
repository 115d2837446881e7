using System;
using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs Action on the thread that owns the control.
        /// </summary>
        public static void SafeInvoke<T>(this T Ctrl, Action<T> Action) where T : Control
        {
            if (Ctrl.InvokeRequired)
                Ctrl.Invoke(Action, Ctrl);
            else
                Action(Ctrl);
        }
    }
}
