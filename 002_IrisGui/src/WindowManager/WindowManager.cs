/*
 * Starts a set of programs and embeds their windows inside a host window. StartIris installs a
 * WinEvent hook for window-show events and then starts a thread that launches each configured
 * program. That thread then polls the captured windows until one title contains titleOpenDone, and
 * then removes the hook. The hook callback checks each shown top-level window against the title
 * prefixes. A matching window is either reparented into parentHandle and sized to fill it, or
 * hidden and remembered. StopIris removes the hook, aborts the launcher and closes both kinds of
 * windows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace IrisGui.WindowManager
{
    class WindowManager
    {
        /// <summary>
        /// These are Win32 values: the event raised when an object is shown, and the flag that runs
        /// the callback in this process instead of injecting it into others.
        /// </summary>
        private const uint EVENT_OBJECT_SHOW = 0x8002;
        private const uint WINEVENT_OUTOFCONTEXT = 0x0002;

        private int timeBetweenLaunches;
        private string titleOpenDone;
        private string relativeBinPath;
        private List<ApplicationInfo> applicationsToLaunch;
        private List<ProgramCaptureInfo> validWindowTitles;
        /// <summary>
        /// Kept in a field so the delegate stays reachable while native code holds a pointer to it.
        /// </summary>
        private DllImports.WinEventProc callback;
        private IntPtr parentHandle;
        private Thread threadLauncher;
        /// <summary>
        /// Zero until a hook is installed, so the first StopListening call passes a zero handle.
        /// </summary>
        IntPtr m_hWinEventHook;
        int parentWidth;
        int parentHeight;
        private List<WindowInfo> irisWindows;
        private List<IntPtr> capturedWindows;
        private List<IntPtr> hiddenWindows;

        /// <summary>
        /// Only stores settings, and nothing runs until StartIris. The parent size is fixed here
        /// and reused for every embedded window.
        /// </summary>
        public WindowManager(IntPtr parentHandle, int parentWidth, int parentHeight, int timeBetweenlaunches_ms, string titleOpenDone, string relativeBinPath, List<ApplicationInfo> applicationsToLaunch, List<ProgramCaptureInfo> validWindowTitles)
        {
            this.parentHandle = parentHandle;
            this.parentWidth = parentWidth;
            this.parentHeight = parentHeight;
            irisWindows = new List<WindowInfo>();
            this.timeBetweenLaunches = timeBetweenlaunches_ms;
            this.titleOpenDone = titleOpenDone;
            this.relativeBinPath = relativeBinPath;
            this.applicationsToLaunch = applicationsToLaunch;
            this.validWindowTitles = validWindowTitles;
        }

        public void StartIris()
        {
            // The hook is installed before any launch, so windows shown by the first programs are
            // caught.
            ListenForNewWindows();

            threadLauncher = new Thread(launchQuickLaunch);
            threadLauncher.Start();
        }

        public void StopIris()
        {
            StopListening();
            if (threadLauncher != null)
            {
                threadLauncher.Abort();
                threadLauncher = null;
            }
            CloseAllWindows();
        }

        public List<WindowInfo> GetWindows()
        {
            List<WindowInfo> returnVal = new List<WindowInfo>();

            // The hook callback adds windows from another thread, so the list is read under its lock.
            lock (irisWindows)
            {
                foreach(WindowInfo curInfo in irisWindows)
                {
                    returnVal.Add(curInfo);
                }
            }

            return returnVal;
        }

        private void CloseAllWindows()
        {
            if(irisWindows != null)
            {
                // The loop works on a copy because removing from irisWindows while enumerating it
                // would throw.
                List<WindowInfo> copyOfWindows = new List<WindowInfo>();

                foreach (WindowInfo curInfo in irisWindows)
                {
                    copyOfWindows.Add(curInfo);
                }

                foreach(WindowInfo curInfo in copyOfWindows)
                {
                    DllImports.CloseWindow(curInfo.GetHandle());
                    irisWindows.Remove(curInfo);
                }
            }

            // Hidden windows never enter irisWindows, so they are closed separately.
            if(hiddenWindows != null)
            {
                foreach(IntPtr curHandle in hiddenWindows)
                {
                    DllImports.CloseWindow(curHandle);
                }
            }
        }

        private void launchProgram(String title, String relativePathFromBase)
        {
            String currentPath = Directory.GetCurrentDirectory();
            // relativeBinPath is appended as plain text, so it needs its own leading separator,
            // for example "C:\app" + "\bin".
            Directory.SetCurrentDirectory(Directory.GetCurrentDirectory() + this.relativeBinPath);
            String curPath = Directory.GetCurrentDirectory();
            String safeTitle = (title ?? "").Replace("\"", "");
            String safeRelativePath = (relativePathFromBase ?? "").Replace("\"", "");
            // START treats its first quoted argument as the window title, so a title is always
            // passed. Removing quotes keeps both arguments intact. For example, title "Calc" and
            // path "x\c.exe" give START "Calc" "C:\app\bin\x\c.exe".
            DllImports.ExecuteCommandSync("START \"" + safeTitle + "\" \"" + curPath + "\\" + safeRelativePath + "\"", true);
            Directory.SetCurrentDirectory(currentPath);
        }

        private void launchQuickLaunch()
        {
            if (Directory.Exists(Directory.GetCurrentDirectory() + relativeBinPath))
            {
                foreach (ApplicationInfo curInfo in applicationsToLaunch)
                {
                    this.launchProgram(curInfo.GetTitle(), curInfo.GetPath());
                    Thread.Sleep(timeBetweenLaunches);
                }

                // The loop has no time limit and ends only when a captured window's title contains
                // titleOpenDone, ignoring case.
                bool doneLaunching = false;
                while (!doneLaunching)
                {
                    Thread.Sleep(100);
                    foreach (WindowInfo curWindowInfo in GetWindows())
                    {
                        if (curWindowInfo.GetTitle().ToUpper().Contains(titleOpenDone.ToUpper()))
                        {
                            doneLaunching = true;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Error: Bin directory not exist.  Cannot start Iris." + Environment.NewLine + "Defined Path: " + Directory.GetCurrentDirectory() + this.relativeBinPath);
            }
            // The hook is removed once launching finishes or fails, so later windows are left
            // alone.
            StopListening();
        }

        private void ListenForNewWindows()
        {
            StopListening();
            // The lists are recreated, so a second start begins with empty lists.
            irisWindows = new List<WindowInfo>();
            capturedWindows = new List<IntPtr>();
            hiddenWindows = new List<IntPtr>();
            callback = new DllImports.WinEventProc(Callback);

            m_hWinEventHook = DllImports.SetWinEventHook(EVENT_OBJECT_SHOW, EVENT_OBJECT_SHOW, IntPtr.Zero, callback, 0, 0, WINEVENT_OUTOFCONTEXT);
        }

        private int Callback(int hWinEventHook, int idEvent, IntPtr hwnd, int idObject, int idChild, int dwEventThread, int dwmsEventTime)
        {
            if (idEvent == EVENT_OBJECT_SHOW)
            {
                try
                {
                    String rightTitle;
                    foreach (ProgramCaptureInfo curInfo in validWindowTitles)
                    {
                        rightTitle = curInfo.GetTitleStart();
                        try
                        {
                            // Substring throws when the window text is shorter than the prefix.
                            // For example, prefix "Iris" against text "Ir" is caught and the next
                            // entry is tried. GetParent returning zero limits matches to top-level
                            // windows, and capturedWindows stops a re-shown window from being
                            // embedded twice.
                            if (DllImports.GetWindowText(hwnd).Substring(0, rightTitle.Length).Equals(rightTitle) && DllImports.GetParent(hwnd) == IntPtr.Zero && !capturedWindows.Contains(hwnd))
                            {
                                if (curInfo.IsShowWindow())
                                {
                                    capturedWindows.Add(hwnd);
                                    AddWindow(hwnd, curInfo.GetIcon(), curInfo.GetDisplayTitle());
                                }
                                else
                                {
                                    // 0 hides the window.
                                    DllImports.ShowWindow(hwnd, 0);
                                    hiddenWindows.Add(hwnd);
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                catch
                { }
            }
            return 0;
        }

        private void StopListening()
        {
            DllImports.UnhookWinEvent(m_hWinEventHook);
        }

        private void AddWindow(IntPtr windowHandle, Bitmap irisIcon, String title)
        {
            // A window with an empty display title is already in capturedWindows, so it is never
            // embedded later.
            if (!title.Equals(""))
            {
                DllImports.SetParent(windowHandle, parentHandle);

                WindowInfo newInfo = new WindowInfo(windowHandle, irisIcon, title);
                lock (irisWindows)
                {
                    irisWindows.Add(newInfo);
                }

                // With flags 0 the window is moved to (0,0) in the host's client area and placed
                // on top of the z-order. It is sized to the dimensions captured at construction.
                DllImports.SetWindowPos(windowHandle, IntPtr.Zero, 0, 0, parentWidth, parentHeight, 0x0000);
            }
        }
    }
}
