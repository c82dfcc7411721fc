// Stand-in for the outside UserActivityMonitor global-hook library, which can't be had here.
// Instead of a system-wide low-level mouse hook it installs a message filter in this process and
// raises MouseWheel for every WM_MOUSEWHEEL message, with the wheel delta from the high word of
// WParam and the cursor's screen position. The filter passes every message on unchanged.
using System;
using System.Windows.Forms;

namespace Hooks.UserActivityMonitor
{
    public static class HookManager
    {
        private const int WM_MOUSEWHEEL = 0x020A;
        private static MouseEventHandler mouseWheel;
        private static WheelFilter filter;

        public static event MouseEventHandler MouseWheel
        {
            add
            {
                if (filter == null)
                {
                    filter = new WheelFilter();
                    Application.AddMessageFilter(filter);
                }
                mouseWheel += value;
            }
            remove
            {
                mouseWheel -= value;
            }
        }

        private class WheelFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                MouseEventHandler handler = mouseWheel;
                if (m.Msg == WM_MOUSEWHEEL && handler != null)
                {
                    int delta = (short)((m.WParam.ToInt64() >> 16) & 0xFFFF);
                    handler(null, new MouseEventArgs(MouseButtons.None, 0, Control.MousePosition.X, Control.MousePosition.Y, delta));
                }
                return false;
            }
        }
    }
}
