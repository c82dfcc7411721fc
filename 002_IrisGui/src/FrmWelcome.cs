/*
 * The main window's logic: a Start click reads two launch files into a WindowManager bound to the
 * dock panel's handle and size, starts Iris and starts the refresh timer. Each timer tick compares
 * the manager's window list with the list box and rebuilds the list when they differ, and picking
 * an entry shows that window and hides the other listed ones. The Stop button and closing the form
 * share StopIris, which stops the timer before the manager. Layout comes from the theme at
 * construction, after a theme change and after each resize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using IrisGui.WindowManager;

namespace IrisGui
{
    /// <summary>
    /// The main window: starts and stops Iris, docks the windows of the Iris programs into its
    /// programs panel and lists them, and opens the script builders, the theme tools and the
    /// configuration editor.
    /// </summary>
    public partial class FrmWelcome : Form
    {
        /// <summary>
        /// Win32 ShowWindow commands: 0 hides the window, 5 shows it at its current size and
        /// position.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;

        /// <summary>
        /// Null whenever Iris is not running; Start and Stop both test it, so a second Start is
        /// ignored and a second Stop does nothing.
        /// </summary>
        private WindowManager.WindowManager windowManager;

        public FrmWelcome()
        {
            InitializeComponent();
            // The menu stretches only vertically, while the programs panel, anchored on all sides,
            // takes any extra width.
            pnlMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Text = "Iris " + Version.Major + "." + Version.Minor + " Build " + Version.Build;
            lblMenuTitle.Text = Text;
            // Runs after InitializeComponent because the layout is computed from the panel sizes
            // the designer set.
            ApplyTheme();
        }

        /// <summary>
        /// Colours, panel images and title placement come from the current theme.
        /// </summary>
        private void ApplyTheme()
        {
            BackColor = IrisGuiVariables.FormBackgroundColor;
            foreach (Panel panel in new Panel[] { pnlMenu, pnlPrograms })
            {
                // The images are made at each panel's current size, which is why a resize runs
                // this method again.
                panel.BackgroundImage = IrisGuiVariables.GetPanelImage(panel.Width, panel.Height);
            }
            foreach (Label title in new Label[] { lblMenuTitle, lblProgramsTitle })
            {
                title.BackColor = IrisGuiVariables.MainTitleBackgroundColor;
                title.ForeColor = IrisGuiVariables.MainTitleForegroundColor;
                title.Left = IrisGuiVariables.MainSpacingL;
                // The title sits in the top margin just above the content area: with MainSpacingT
                // 40 and MainTitleHeight 23, its top is 17.
                title.Top = IrisGuiVariables.MainSpacingT - IrisGuiVariables.MainTitleHeight;
                title.Height = IrisGuiVariables.MainTitleHeight;
                // Both titles sit in panels, so the cast holds; the width spans the parent between
                // its left and right margins.
                title.Width = ((Panel)title.Parent).Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR;
            }

            // Buttons stack 5 pixels apart, starting 5 below the top margin: with MainSpacingT 40
            // and height 23, the tops are 45, 73, 101 and so on.
            int top = IrisGuiVariables.MainSpacingT + 5;
            foreach (Button button in new Button[] { btnStartIris, btnStopIris, btnScriptBuilder, btnThemeBuilder, btnChangeTheme, btnConfiguration })
            {
                button.ForeColor = IrisGuiVariables.MainTextForegroundColor;
                button.Left = IrisGuiVariables.MainSpacingL + 5;
                button.Width = pnlMenu.Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR - 10;
                button.Top = top;
                top = button.Bottom + 5;
            }
            lstPrograms.BackColor = IrisGuiVariables.InternalTextBackgroundColor;
            lstPrograms.ForeColor = IrisGuiVariables.InternalTextForegroundColor;
            lstPrograms.Left = btnStartIris.Left;
            lstPrograms.Width = btnStartIris.Width;
            // top already holds the last button's bottom plus 5, so the list starts 10 below that
            // button and fills down to 5 above the bottom margin.
            lstPrograms.Top = top + 5;
            lstPrograms.Height = pnlMenu.Height - lstPrograms.Top - IrisGuiVariables.MainSpacingB - 5;

            pnlDock.Left = IrisGuiVariables.MainSpacingL;
            pnlDock.Top = IrisGuiVariables.MainSpacingT;
            // The dock fills the programs panel inside all four margins.
            pnlDock.Width = pnlPrograms.Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR;
            pnlDock.Height = pnlPrograms.Height - IrisGuiVariables.MainSpacingT - IrisGuiVariables.MainSpacingB;
            pnlDock.BackColor = IrisGuiVariables.FormBackgroundColor;
        }

        /// <summary>
        /// Reads guiLaunch.dat (three key=value lines, then "title;path" lines) and
        /// guiProgramTitles.dat ("Show|Hide;title start;display title;icon name" lines), so that
        /// changes made in the configuration window apply on the next start.
        /// </summary>
        private WindowManager.WindowManager CreateWindowManager()
        {
            StreamReader input = File.OpenText(IrisGuiVariables.GuiConfigAbsolutePath + "guiLaunch.dat");
            // The first three lines are read in fixed order, keeping the text after the first '=';
            // a missing line, a missing '=' or a non-number throws, and btnStartIris_Click catches
            // it.
            int timeBetweenLaunches = Int32.Parse(input.ReadLine().Split('=')[1]);
            string titleOpenDone = input.ReadLine().Split('=')[1];
            string relativeBinPath = input.ReadLine().Split('=')[1];
            List<ApplicationInfo> applications = new List<ApplicationInfo>();
            string line = input.ReadLine();
            while (line != null)
            {
                string[] fields = line.Split(';');
                // Lines with fewer than two fields, blank ones included, are skipped, and any
                // extra fields are ignored.
                if (fields.Length >= 2)
                    applications.Add(new ApplicationInfo(fields[0], fields[1]));
                line = input.ReadLine();
            }
            input.Close();

            List<ProgramCaptureInfo> windowTitles = new List<ProgramCaptureInfo>();
            input = File.OpenText(IrisGuiVariables.GuiConfigAbsolutePath + "guiProgramTitles.dat");
            line = input.ReadLine();
            while (line != null)
            {
                string[] fields = line.Split(';');
                // Field order differs from the constructor's: the title start is fields[1], and
                // fields[0] is compared with "Show" ignoring case, so any other word gives false.
                if (fields.Length >= 4)
                    windowTitles.Add(new ProgramCaptureInfo(fields[1], fields[0].Equals("Show", StringComparison.OrdinalIgnoreCase), fields[2], IrisGuiVariables.GetIcon(fields[3])));
                line = input.ReadLine();
            }
            input.Close();

            // The handle and client size are read once here, so the manager gets the dock as it is
            // at Start.
            return new WindowManager.WindowManager(pnlDock.Handle, pnlDock.ClientSize.Width, pnlDock.ClientSize.Height, timeBetweenLaunches, titleOpenDone, relativeBinPath, applications, windowTitles);
        }

        private void StopIris()
        {
            if (windowManager != null)
            {
                // The timer stops first, because the tick handler uses windowManager without a
                // null check.
                tmrRefresh.Stop();
                windowManager.StopIris();
                windowManager = null;
                // Clearing the list means the first tick after the next Start sees a change and
                // fills it again.
                lstPrograms.Items.Clear();
            }
        }

        private void btnStartIris_Click(object sender, EventArgs e)
        {
            if (windowManager != null)
                return;
            try
            {
                windowManager = CreateWindowManager();
            }
            catch (Exception x)
            {
                MessageBox.Show("Error: Could not read the Iris launch configuration. (Error: " + x.Message + ")");
                return;
            }
            windowManager.StartIris();
            tmrRefresh.Start();
        }

        private void btnStopIris_Click(object sender, EventArgs e)
        {
            StopIris();
        }

        /// <summary>
        /// Keeps the list in step with the docked windows while Iris runs.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            List<WindowInfo> windows = windowManager.GetWindows();
            // Items are compared by count and then by position; the item is typed as object, so !=
            // compares references.
            bool changed = windows.Count != lstPrograms.Items.Count;
            for (int i = 0; i < windows.Count && !changed; i++)
                changed = windows[i] != lstPrograms.Items[i];
            if (changed)
            {
                lstPrograms.Items.Clear();
                foreach (WindowInfo window in windows)
                    lstPrograms.Items.Add(window);
            }
        }

        /// <summary>
        /// Shows the chosen window and hides the other docked ones.
        /// </summary>
        private void lstPrograms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null after the selection is cleared, for instance when the list is
            // cleared, so that event does nothing.
            WindowInfo selected = lstPrograms.SelectedItem as WindowInfo;
            if (selected == null)
                return;
            foreach (WindowInfo window in lstPrograms.Items)
            {
                if (window != selected)
                    DllImports.ShowWindow(window.GetHandle(), SW_HIDE);
            }
            DllImports.ShowWindow(selected.GetHandle(), SW_SHOW);
        }

        private void btnScriptBuilder_Click(object sender, EventArgs e)
        {
            ScriptBuilder.BuilderSelectionManager.RunSelection(this);
        }

        private void btnThemeBuilder_Click(object sender, EventArgs e)
        {
            new ThemeBuilder.FrmThemeBuilder().ShowDialog(this);
        }

        private void btnChangeTheme_Click(object sender, EventArgs e)
        {
            // The layout is redone only when LoadTheme returns true.
            if (new ThemeSetter.ThemeSetter().LoadTheme(this))
                ApplyTheme();
        }

        private void btnConfiguration_Click(object sender, EventArgs e)
        {
            new ConfigSettings.FrmConfigProperties().ShowDialog(this);
        }

        private void FrmWelcome_ResizeEnd(object sender, EventArgs e)
        {
            // ResizeEnd is raised once when a resize finishes, so the panel images are not rebuilt
            // at every step of the drag.
            ApplyTheme();
        }

        private void FrmWelcome_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form goes through the same stop path as the Stop button.
            StopIris();
        }
    }
}
