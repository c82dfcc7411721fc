/*
 * Checks that the window manager starts a configured program, docks its window into a panel under
 * the capture rule's title, and that stopping it empties the manager's list and closes that
 * window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using IrisGui.WindowManager;
using Xunit;
using static IrisTests.TestSupport;

namespace IrisTests
{
    public class WindowManagerTests
    {
        public WindowManagerTests()
        {
            TestSupport.Start();
        }

        [Fact]
        public void StartIrisDocksTheLaunchedWindowAndStopIrisClosesIt()
        {
            string bin = Path.Combine(Folder, "launched");
            Directory.CreateDirectory(bin);
            // The script sleeps for 60 seconds, so its process outlives the 30-second wait below.
            File.WriteAllText(Path.Combine(bin, "wait.sh"), "#!/bin/sh\nsleep 60\n");
            // The new file has no execute permission, and the manager could not start it without
            // one.
            Process.Start("chmod", "+x " + Path.Combine(bin, "wait.sh")).WaitForExit();
            Directory.SetCurrentDirectory(Folder);

            using (Form form = new Form())
            {
                Panel dock = new Panel { Dock = DockStyle.Fill };
                form.Controls.Add(dock);
                form.Show();
                // Lets the shown form handle its pending messages before the panel's handle goes
                // to the manager.
                Application.DoEvents();
                WindowManager manager = new WindowManager(dock.Handle, 300, 200, 100, "Docked", "\\launched",
                    new List<ApplicationInfo> { new ApplicationInfo("DOCKTEST", "wait.sh") },
                    new List<ProgramCaptureInfo> { new ProgramCaptureInfo("DOCKTEST", true, "Docked test", null) });

                manager.StartIris();
                // The window appears some time after the start, so this polls for up to 30 seconds
                // while pumping messages.
                Assert.True(WaitFor(() => manager.GetWindows().Count == 1, 30));
                IntPtr window = manager.GetWindows()[0].GetHandle();
                Assert.Equal("Docked test", manager.GetWindows()[0].GetTitle());
                Assert.Equal("DOCKTEST", DllImports.GetWindowText(window));
                Assert.Equal(dock.Handle, DllImports.GetParent(window));

                manager.StopIris();
                Assert.Empty(manager.GetWindows());
                // Waits up to 10 seconds until the old handle's text reads empty.
                Assert.True(WaitFor(() => DllImports.GetWindowText(window) == "", 10));
            }
        }
    }
}
