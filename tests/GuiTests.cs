/*
 * Drives the Iris GUI forms without a user, through TestSupport helpers. Get reads private
 * controls and fields by name, and Call invokes private handlers and methods by name. Answering
 * runs an action while answering any dialog it opens and returns the texts of the messages shown,
 * with Name filling in a name dialog. Tests that write files wrap themselves in Restore over
 * configFiles, and the forms are disposed inside it, so config edits last only for that test.
 * Theme tests change static state in IrisGuiVariables and the themes folder, so they set the
 * default theme again and delete the folders they made in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using IrisGui;
using IrisGui.ConfigSettings;
using IrisGui.ThemeBuilder;
using Xunit;
using static IrisTests.TestSupport;

namespace IrisTests
{
    public class GuiTests
    {
        /// <summary>
        /// Tests refer to these by index: 0 is the launch list, 1 the window titles, 2 the module
        /// list, 3 the router IP and port, 4 the pt action responses and 5 the current theme.
        /// </summary>
        private static readonly string[] configFiles = {
            "GuiConfig/Iris5/guiLaunch.dat", "GuiConfig/Iris5/guiProgramTitles.dat", "config/ModuleInfo.dat",
            "config/config.dat", "ptActionResponse.dat", "GuiConfig/Themes/current.dat" };

        /// <summary>
        /// xunit builds a new instance for each test, so Start runs before every test.
        /// </summary>
        public GuiTests()
        {
            TestSupport.Start();
        }

        [Fact]
        public void StartShowsTheVersionInTheThemedWelcomeWindow()
        {
            // Init loads the Iris5 settings that the welcome window reads when it is built, so it
            // has to come first.
            IrisGuiVariables.Init("Iris5");
            using (FrmWelcome welcome = new FrmWelcome())
            {
                Assert.Equal("Iris 5.0 Build 1", welcome.Text);
                Assert.Equal(Color.FromArgb(200, 205, 215), welcome.BackColor);
                Assert.NotNull(Get<Panel>(welcome, "pnlMenu").BackgroundImage);
            }
        }

        private static string[] Lines(string file)
        {
            return File.ReadAllLines(Path.Combine(Folder, file));
        }

        [Fact]
        public void ConfigurationTabsLoadEditAndSaveTheirFiles()
        {
            // The form is disposed before Restore, so the files the form wrote are put back after
            // it has closed.
            using (new Restore(configFiles))
            using (FrmConfigProperties form = new FrmConfigProperties())
            {
                Assert.Equal("1000", Get<TextBox>(form, "txtStartupProgramsTimeBetween").Text);
                Get<TextBox>(form, "txtStartupProgramsNewLineTitle").Text = "Extra";
                Get<TextBox>(form, "txtStartupProgramsNewLinePath").Text = "extra.exe";
                // The add handler writes the launch file at once. The three setting lines and the
                // existing CCP entry stay, and "Extra;extra.exe" is appended.
                Call(form, "btnStartupProgramsAddLine_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "timeBetweenLaunches=1000", "titleOpenDone=CCP", "relativeIrisBase=\\002_IrisGui\\bin\\Debug\\net48",
                    "CCP;CCPServer.exe", "Extra;extra.exe" }, Lines(configFiles[0]));

                Get<TextBox>(form, "txtPtInterfaceMessage").Text = "GO";
                Get<TextBox>(form, "txtPtInterfaceTo").Text = "ARM";
                Call(form, "btnPtInterfaceAdd_Click", null, EventArgs.Empty);
                // Fields left empty are written as single spaces, so GO to ARM becomes "GO;ARM; ;
                // ; ".
                Assert.Equal(new[] { "GO;ARM; ; ; " }, Lines(configFiles[4]));

                Get<TextBox>(form, "txtCcpNewModuleName").Text = "ARM";
                Call(form, "btnCcpAdd_Click", null, EventArgs.Empty);
                // The module file holds a count line followed by one name per line.
                Assert.Equal(new[] { "1", "ARM" }, Lines(configFiles[2]));

                Get<TextBox>(form, "txtCcpPort").Text = "48700";
                // Leaving the port box saves the port, and the IP line is written back unchanged.
                Call(form, "txtCcpPort_Leave", null, EventArgs.Empty);
                Assert.Equal(new[] { "IP: 127.0.0.1", "PORT: 48700" }, Lines(configFiles[3]));

                Get<ComboBox>(form, "cmbGuiWindowsShow").Text = "Hide";
                Get<TextBox>(form, "txtGuiWindowsTitle").Text = "Arm";
                Get<TextBox>(form, "txtGuiWindowsDisplayTitle").Text = "Arm Control";
                Get<TextBox>(form, "txtGuiWindowsIconPath").Text = "arm.png";
                Call(form, "btnGuiWindowsAdd_Click", null, EventArgs.Empty);
                // Window lines hold show state, title, display title and icon path, split by
                // semicolons; the new line follows the existing CCP line.
                Assert.Equal(new[] { "Show;CCP;CCP Router;ccp.png", "Hide;Arm;Arm Control;arm.png" }, Lines(configFiles[1]));

                // A second form reads the files back, which shows the edits were saved and not
                // just held in the first form.
                using (FrmConfigProperties reopened = new FrmConfigProperties())
                {
                    Assert.Equal(2, Get<ListBox>(reopened, "lstStartupProgramsLines").Items.Count);
                    Assert.Equal("48700", Get<TextBox>(reopened, "txtCcpPort").Text);
                    Assert.Equal("ARM", Get<ListBox>(reopened, "lstCcpModules").Items[0]);
                }
            }
        }

        [Fact]
        public void ConfigurationRevertsABadPortAndSaysSo()
        {
            using (new Restore(configFiles))
            using (FrmConfigProperties form = new FrmConfigProperties())
            {
                Get<TextBox>(form, "txtCcpPort").Text = "port";
                // A non-numeric port shows one message, puts the old 48600 back in the box and
                // leaves config.dat holding 48600.
                var messages = Answering(() => Call(form, "txtCcpPort_Leave", null, EventArgs.Empty));
                Assert.Equal(new[] { "Invalid Port Number" }, messages);
                Assert.Equal("48600", Get<TextBox>(form, "txtCcpPort").Text);
                Assert.Equal(new[] { "IP: 127.0.0.1", "PORT: 48600" }, Lines(configFiles[3]));
            }
        }

        [Fact]
        public void ThemeBuilderSavesAThemeThatLoadsBackAndRefusesLockedOrCurrentThemes()
        {
            // Backslashes become slashes so that the path works with '/' separators.
            string saved = Path.Combine(IrisGuiVariables.ThemesAbsolutePath.Replace('\\', '/'), "tested");
            using (new Restore(configFiles))
            using (FrmThemeBuilder builder = new FrmThemeBuilder())
            {
                try
                {
                    Answering(() => Call(builder, "btnLoad_Click", null, EventArgs.Empty), d => Name(d, "default"));
                    Assert.Equal(34 - 16, Get<Label>(builder, "lblInteriorTitle").Top);
                    Get<Label>(builder, "lblMainTitle").BackColor = Color.FromArgb(10, 20, 30);
                    // Only top and right are set in the spacing dialog; the saved spacing line
                    // "40,16,12,16" shows that the other two keep 16.
                    Answering(() => Call(builder, "lblPanelSpacingMain_Click", null, EventArgs.Empty), d =>
                    {
                        Get<NumericUpDown>(d, "numTop").Value = 40;
                        Get<NumericUpDown>(d, "numRight").Value = 12;
                        return DialogResult.OK;
                    });
                    // changeMainTitleHeight is called with lblMainTitle stored in the private
                    // curLabelToEdit field, as the label whose height is edited.
                    builder.GetType().GetField("curLabelToEdit", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(builder, Get<Label>(builder, "lblMainTitle"));
                    decimal shownHeight = 0;
                    Answering(() => Call(builder, "changeMainTitleHeight", null, EventArgs.Empty), d =>
                    {
                        // The dialog's value is read before it is changed, and is checked below to
                        // be 20.
                        shownHeight = Get<NumericUpDown>(d, "numValue").Value;
                        Get<NumericUpDown>(d, "numValue").Value = 24;
                        return DialogResult.OK;
                    });
                    Answering(() => Call(builder, "btnSaveAs_Click", null, EventArgs.Empty), d => Name(d, "tested"));
                    // Both image folders of the saved theme must hold 9 jpg files.
                    Assert.Equal(9, Directory.GetFiles(Path.Combine(saved, "Panel"), "*.jpg").Length);
                    Assert.Equal(9, Directory.GetFiles(Path.Combine(saved, "PanelInternal"), "*.jpg").Length);
                    string[] theme = File.ReadAllLines(Path.Combine(saved, "theme.dat"));
                    Assert.Equal(20, shownHeight);
                    Assert.Equal(new[] { "10,20,30", "40,16,12,16", "24", "16" }, new[] { theme[7], theme[11], theme[13], theme[14] });

                    // A fresh builder loads the saved theme and shows its colour and a border
                    // image, so saving and loading agree.
                    using (FrmThemeBuilder loader = new FrmThemeBuilder())
                    {
                        Answering(() => Call(loader, "btnLoad_Click", null, EventArgs.Empty), d => Name(d, "tested"));
                        Assert.Equal(Color.FromArgb(10, 20, 30), Get<Label>(loader, "lblMainTitle").BackColor);
                        Assert.NotNull(Get<PictureBox>(loader, "picBorderTopLeft").BackgroundImage);
                    }

                    // A save over the theme that fails keeps the theme saved before.
                    string[] before = File.ReadAllLines(Path.Combine(saved, "theme.dat"));
                    // A directory named theme.dat.new stops a file being written at that path,
                    // which makes this SaveTheme fail. theme.dat and the 9 panel images must come
                    // through unchanged.
                    Directory.CreateDirectory(Path.Combine(saved, "theme.dat.new"));
                    var failed = Answering(() => Call(builder, "SaveTheme", "tested"));
                    Assert.Equal("Error, could not save GUI.", failed[0]);
                    // The blocking directory is removed before the checks, so the folder is back
                    // to a saved theme for the steps that follow.
                    Directory.Delete(Path.Combine(saved, "theme.dat.new"));
                    Assert.Equal(before, File.ReadAllLines(Path.Combine(saved, "theme.dat")));
                    Assert.Equal(9, Directory.GetFiles(Path.Combine(saved, "Panel"), "*.jpg").Length);

                    // The default theme is refused as locked, with a single message.
                    var locked = Answering(() => Call(builder, "SaveTheme", "default"));
                    Assert.Equal(new[] { "Theme is locked. It cannot be overwritten." }, locked);

                    // Change Theme applies the chosen theme and keeps it in current.dat.
                    using (Form parent = new Form())
                        Answering(() => Assert.True(new IrisGui.ThemeSetter.ThemeSetter().LoadTheme(parent)), d => Name(d, "tested"));
                    // LoadTheme sets the name and colour in IrisGuiVariables and writes the name
                    // to current.dat.
                    Assert.Equal("tested", IrisGuiVariables.CurrentGuiName);
                    Assert.Equal(Color.FromArgb(10, 20, 30), IrisGuiVariables.MainTitleBackgroundColor);
                    Assert.Equal(new[] { "tested" }, Lines("GuiConfig/Themes/current.dat"));

                    // This save is refused only because LoadTheme has just made tested the current
                    // theme, so it has to come after that step.
                    var current = Answering(() => Call(builder, "SaveTheme", "tested"));
                    Assert.Equal(new[] { "Cannot overwrite the current theme.  Save as a different name and then change the current theme." }, current);
                }
                finally
                {
                    // IrisGuiVariables is static, so the default theme is set again whether or not
                    // the test passed, before the saved folder is removed.
                    IrisGuiVariables.SetTheme("default", false);
                    if (Directory.Exists(saved))
                        Directory.Delete(saved, true);
                }
            }
        }

        [Fact]
        public void SetThemeFailsOnABadHeightLineWhileColoursAndSpacingFallBack()
        {
            string broken = Path.Combine(IrisGuiVariables.ThemesAbsolutePath.Replace('\\', '/'), "broken");
            Directory.CreateDirectory(broken);
            try
            {
                File.WriteAllLines(Path.Combine(broken, "theme.dat"), new[] { "1,2,3", "x", "", "", "", "", "", "", "", "", "", "1,2", "5,6,7,8", "tall", "10" });
                var messages = Answering(() => Assert.False(IrisGuiVariables.SetTheme("broken", false)));
                Assert.Equal(new[] { "Error: Could not load 'broken' theme" }, messages);
                Assert.Equal("default", IrisGuiVariables.CurrentGuiName);

                // A theme whose last panel image is missing leaves the panels drawable.
                string shipped = Path.Combine(IrisGuiVariables.ThemesAbsolutePath.Replace('\\', '/'), "default");
                // The second case copies the default theme with its images and then deletes
                // PanelInternal/background.jpg. SetTheme must return false, yet GetPanelImage and
                // GetPanelInteralImage still have to return 40 by 40 images without throwing.
                File.Copy(Path.Combine(shipped, "theme.dat"), Path.Combine(broken, "theme.dat"), true);
                foreach (string folder in new[] { "Panel", "PanelInternal" })
                {
                    Directory.CreateDirectory(Path.Combine(broken, folder));
                    foreach (string image in Directory.GetFiles(Path.Combine(shipped, folder)))
                        File.Copy(image, Path.Combine(broken, folder, Path.GetFileName(image)));
                }
                File.Delete(Path.Combine(broken, "PanelInternal", "background.jpg"));
                Answering(() => Assert.False(IrisGuiVariables.SetTheme("broken", false)));
                IrisGuiVariables.GetPanelImage(40, 40).Dispose();
                IrisGuiVariables.GetPanelInteralImage(40, 40).Dispose();
            }
            finally
            {
                // Both steps run even if an assertion failed: the folder is deleted first, then
                // default is set again.
                Directory.Delete(broken, true);
                IrisGuiVariables.SetTheme("default", false);
            }

            // ParseColor takes the first three parts and ignores a fourth; a part over 255 or a
            // null string gives Black.
            Assert.Equal(Color.FromArgb(1, 2, 3), IrisGuiVariables.ParseColor("1,2,3,4"));
            Assert.Equal(Color.Black, IrisGuiVariables.ParseColor("256,0,0"));
            Assert.Equal(Color.Black, IrisGuiVariables.ParseColor(null));
            // ParseSpacing needs exactly four parts; with three it returns four zeros.
            Assert.Equal(new[] { 4, 3, 2, 1 }, IrisGuiVariables.ParseSpacing("4,3,2,1"));
            Assert.Equal(new int[4], IrisGuiVariables.ParseSpacing("4,3,2"));
        }
    }
}
