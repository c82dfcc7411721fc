/*
 * Holds a window's handle, a bitmap icon and a title, all fixed at construction and exposed
 * through getters. ToString returns the title, so list controls that display these objects show
 * their titles.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace IrisGui.WindowManager {
    public class WindowInfo {
        private IntPtr handle;
        private Bitmap irisAssociatedIcon;
        private String title;

        public WindowInfo(IntPtr handle, Bitmap irisIcon, String title) {
            this.handle = handle;
            this.irisAssociatedIcon = irisIcon;
            this.title = title;
        }

        public Bitmap GetIrisAssociatedIcon() {
            return irisAssociatedIcon;
        }

        public IntPtr GetHandle() {
            return handle;
        }

        public String GetTitle() {
            return title;
        }

        public override string ToString() {
            return GetTitle();
        }
    }
}
