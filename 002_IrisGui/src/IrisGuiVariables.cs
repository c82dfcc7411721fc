/*
 * Holds the GUI theme as static state: folder paths under the application's startup folder, eleven
 * colours, spacing and title heights, and eighteen panel images. Init must run before anything
 * reads the theme. It sets the app-specific config folder, reads the version file, reads the saved
 * theme name from current.dat and calls SetTheme. If that fails, it falls back to the "default"
 * theme and then asks the user to retry or exit. SetTheme parses theme.dat and replaces the panel
 * images, which GetPanelImage and GetPanelInteralImage tile into bitmaps of any requested size.
 * The public properties only read the fields these methods fill.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace IrisGui
{
    public static class IrisGuiVariables
    {
        /// <summary>
        /// Depends on appName, so it points at the "Iris5" folder until Init replaces the name.
        /// </summary>
        public static string GuiConfigAbsolutePath
        {
            get { return guiConfigAbsolutePath; }
        }
        public static string WelcomeIconsAbsolutePath
        {
            get { return welcomeIconsAbsolutePath; }
        }
        public static string ThemesAbsolutePath
        {
            get { return guiConfigThemesAbsolutePath; }
        }
        /// <summary>
        /// After a failed SetTheme this reads "default", not the name that was requested.
        /// </summary>
        public static string CurrentGuiName
        {
            get { return guiName; }
        }

        /// <summary>
        /// The colour fields start as Color.Empty and get their values only from SetTheme. A
        /// theme.dat line that cannot be parsed yields Black rather than an error.
        /// </summary>
        public static Color FormBackgroundColor
        {
            get { return formBackgroundColor; }
        }
        public static Color FormTextBackgroundColor
        {
            get { return formTextBackgroundColor; }
        }
        public static Color FormTextForegroundColor
        {
            get { return formTextForegroundColor; }
        }
        public static Color MainTextBackgroundColor
        {
            get { return mainTextBackgroundColor; }
        }
        public static Color MainTextForegroundColor
        {
            get { return mainTextForegroundColor; }
        }
        public static Color InternalTextBackgroundColor
        {
            get { return internalTextBackgroundColor; }
        }
        public static Color InternalTextForegroundColor
        {
            get { return internalTextForegroundColor; }
        }
        public static Color MainTitleBackgroundColor
        {
            get { return mainTitleBackgroundColor; }
        }
        public static Color MainTitleForegroundColor
        {
            get { return mainTitleForegroundColor; }
        }
        public static Color InternalTitleBackgroundColor
        {
            get { return internalTitleBackgroundColor; }
        }
        public static Color InternalTitleForegroundColor
        {
            get { return internalTitleForegroundColor; }
        }
        /// <summary>
        /// Stays 0 until a theme loads.
        /// </summary>
        public static int MainTitleHeight
        {
            get { return mainTitleHeight; }
        }
        public static int MainSpacingT
        {
            // mainSpacing is null before the first theme load, so the index throws and the getter
            // returns 0. After a load, ParseSpacing has returned four values in the order top,
            // left, right, bottom, so index 0 is the top.
            get { try { return mainSpacing[0]; } catch { return 0; } }
        }
        public static int MainSpacingL
        {
            get { try { return mainSpacing[1]; } catch { return 0; } }
        }
        public static int MainSpacingR
        {
            get { try { return mainSpacing[2]; } catch { return 0; } }
        }
        public static int MainSpacingB
        {
            get { try { return mainSpacing[3]; } catch { return 0; } }
        }
        public static int InternalTitleHeight
        {
            get { return internalTitleHeight; }
        }
        public static int InternalSpacingT
        {
            // Same layout and null fallback as the main spacing getters, read from
            // internalSpacing.
            get { try { return internalSpacing[0]; } catch { return 0; } }
        }
        public static int InternalSpacingL
        {
            get { try { return internalSpacing[1]; } catch { return 0; } }
        }
        public static int InternalSpacingR
        {
            get { try { return internalSpacing[2]; } catch { return 0; } }
        }

        public static int InternalSpacingB
        {
            get { try { return internalSpacing[3]; } catch { return 0; } }
        }
        
        /// <summary>
        /// Only the two background tiles are exposed. The corner and edge images are used only
        /// inside the panel builders below.
        /// </summary>
        public static Image PanelBackground
        {
            get { return panelBackground; }
        }
        public static Image PanelInternalBackground
        {
            get { return panelInternalBackground; }
        }

        /// <summary>
        /// Initial value, used by the static path fields below until Init passes its own name.
        /// </summary>
        private static string appName = "Iris5";

        /// <summary>
        /// The relative paths begin with a backslash so they can be appended straight to
        /// Application.StartupPath.
        /// </summary>
        private static string guiConfigLocalPath = "\\GuiConfig\\" + appName + "\\";
        private static string guiConfigThemesLocalPath = "\\GuiConfig\\Themes\\";
        private static string guiWelcomeIconsLocalPath = "\\GuiConfig\\WelcomeIcons\\";


        /// <summary>
        /// Static initializers run in text order, so these read the local paths set just above.
        /// Only guiConfigAbsolutePath is recomputed by Init, so the Themes and WelcomeIcons folders
        /// are shared by every app name.
        /// </summary>
        private static string guiConfigAbsolutePath = Application.StartupPath + guiConfigLocalPath;
        private static string welcomeIconsAbsolutePath = Application.StartupPath + guiWelcomeIconsLocalPath;
        private static string guiConfigThemesAbsolutePath = Application.StartupPath + guiConfigThemesLocalPath;
        private static string guiName = "default";
        private static string iconPath = ThemesAbsolutePath + guiName + "\\icons\\";

        /// <summary>
        /// Filled by SetTheme in the line order of theme.dat.
        /// </summary>
        private static Color formBackgroundColor;
        private static Color formTextBackgroundColor;
        private static Color formTextForegroundColor;
        private static Color mainTextBackgroundColor;
        private static Color mainTextForegroundColor;
        private static Color internalTextBackgroundColor;
        private static Color internalTextForegroundColor;
        private static Color mainTitleBackgroundColor;
        private static Color mainTitleForegroundColor;
        private static Color internalTitleBackgroundColor;
        private static Color internalTitleForegroundColor;
        private static int mainTitleHeight;
        private static int[] mainSpacing;
        private static int internalTitleHeight;
        private static int[] internalSpacing;

        /// <summary>
        /// Null until the first successful SetTheme. The panel builders dereference them, so a
        /// theme must be loaded before those run.
        /// </summary>
        private static Image panelCornerTL = null;
        private static Image panelCornerTR = null;
        private static Image panelCornerBL = null;
        private static Image panelCornerBR = null;
        private static Image panelTop = null;
        private static Image panelBottom = null;
        private static Image panelLeft = null;
        private static Image panelRight = null;
        private static Image panelBackground = null;
        private static Image panelInternalCornerTL = null;
        private static Image panelInternalCornerTR = null;
        private static Image panelInternalCornerBL = null;
        private static Image panelInternalCornerBR = null;
        private static Image panelInternalTop = null;
        private static Image panelInternalBottom = null;
        private static Image panelInternalLeft = null;
        private static Image panelInternalRight = null;
        private static Image panelInternalBackground = null;

        public static void Init(string name)
        {
            // Only the app-specific config folder changes here. The themes folder stays the same
            // for every name.
            appName = name;
            guiConfigLocalPath = "\\GuiConfig\\" + appName + "\\";
            guiConfigAbsolutePath = Application.StartupPath + guiConfigLocalPath;

            // The version file is read from the per-app folder before any theme is touched.
            IrisGui.Version.ReadVersion(GuiConfigAbsolutePath + "irisVersion.dat");

            StreamReader inFile = null;
            bool success = false;
            try
            {
                // The theme name is the first line of current.dat in the shared Themes folder.
                inFile = File.OpenText(ThemesAbsolutePath + "current.dat");
                guiName = inFile.ReadLine();
                success = SetTheme(guiName, false);
            }
            catch
            {
                success = false;
            }
            finally
            {
                if (inFile != null) inFile.Close();
            }
            if (!success && guiName.ToLower() != "default")
            {
                MessageBox.Show("Could not retrieve current theme. Setting to default...");
                success = SetTheme("default", false);
            }
            // If even the default theme failed, Yes runs Init again from the start with the same
            // name, re-reading the version and current.dat. No ends the process with exit code 1.
            if (!success)
            {
                DialogResult dr = MessageBox.Show("Error Initializing GUI Theme.  Retry Configuration Initialization?", "Sample Robotics Lab", MessageBoxButtons.YesNo);
                if( dr == DialogResult.Yes || dr == DialogResult.Retry )
                {
                    Init(name);
                }
                else
                {
                    Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// Reads theme.dat in a fixed line order: eleven "r,g,b" colours, then main and internal
        /// spacing, then main and internal title heights. After that it loads eighteen panel
        /// images. With setConfig true, the name is written to current.dat before loading, so it
        /// stays saved even if the load fails. On failure guiName becomes "default" and, for any
        /// other theme, the default theme is loaded, so no panel image is left disposed.
        /// </summary>
        public static bool SetTheme(string theme, bool setConfig)
        {
            // Set first, because every path below is built from guiName.
            guiName = theme;
            StreamWriter outFile = null;
            StreamReader inFile = null;
            try
            {
                if (setConfig)
                {
                    // File.CreateText replaces earlier contents, so current.dat ends up holding
                    // just this one name line, which Init reads later.
                    outFile = File.CreateText(ThemesAbsolutePath + "current.dat");
                    outFile.WriteLine(theme);
                    if (outFile != null) outFile.Close();
                }

                // Each theme lives in its own folder under Themes, named after the theme.
                inFile = File.OpenText(ThemesAbsolutePath + guiName + "\\theme.dat");
                // ParseColor never throws. A missing line (null at end of file) or a malformed one
                // becomes Black, so a short theme.dat does not fail the load at this stage.
                formBackgroundColor = ParseColor(inFile.ReadLine());
                formTextBackgroundColor = ParseColor(inFile.ReadLine());
                formTextForegroundColor = ParseColor(inFile.ReadLine());
                mainTextBackgroundColor = ParseColor(inFile.ReadLine());
                mainTextForegroundColor = ParseColor(inFile.ReadLine());
                internalTextBackgroundColor = ParseColor(inFile.ReadLine());
                internalTextForegroundColor = ParseColor(inFile.ReadLine());
                mainTitleBackgroundColor = ParseColor(inFile.ReadLine());
                mainTitleForegroundColor = ParseColor(inFile.ReadLine());
                internalTitleBackgroundColor = ParseColor(inFile.ReadLine());
                internalTitleForegroundColor = ParseColor(inFile.ReadLine());

                // A bad spacing line becomes four zeros rather than a failure.
                mainSpacing = ParseSpacing(inFile.ReadLine());
                internalSpacing = ParseSpacing(inFile.ReadLine());
                // int.Parse is not guarded here. A missing or non-numeric height line throws, so
                // the whole theme counts as failed and control goes to the catch.
                mainTitleHeight = int.Parse(inFile.ReadLine());
                internalTitleHeight = int.Parse(inFile.ReadLine());
                //Panel Corners & Edges
                if (panelCornerTL != null) panelCornerTL.Dispose();
                if (panelCornerTR != null) panelCornerTR.Dispose();
                if (panelCornerBL != null) panelCornerBL.Dispose();
                if (panelCornerBR != null) panelCornerBR.Dispose();
                if (panelTop != null) panelTop.Dispose();
                if (panelBottom != null) panelBottom.Dispose();
                if (panelLeft != null) panelLeft.Dispose();
                if (panelRight != null) panelRight.Dispose();
                if( panelBackground != null ) panelBackground.Dispose();
                if (panelInternalCornerTL != null) panelInternalCornerTL.Dispose();
                if (panelInternalCornerTR != null) panelInternalCornerTR.Dispose();
                if (panelInternalCornerBL != null) panelInternalCornerBL.Dispose();
                if (panelInternalCornerBR != null) panelInternalCornerBR.Dispose();
                if (panelInternalTop != null) panelInternalTop.Dispose();
                if (panelInternalBottom != null) panelInternalBottom.Dispose();
                if (panelInternalLeft != null) panelInternalLeft.Dispose();
                if (panelInternalRight != null) panelInternalRight.Dispose();
                if( panelInternalBackground != null) panelInternalBackground.Dispose();

                // Image.FromFile keeps the file locked for the image's lifetime, so old images are
                // disposed before new ones load. If a load throws partway, the later fields hold
                // the disposed old ones until the catch loads the default theme.
                panelCornerTL = Image.FromFile(ThemesAbsolutePath + guiName + "\\Panel\\tl.jpg");
                panelCornerTR = Image.FromFile(ThemesAbsolutePath + guiName + "\\Panel\\tr.jpg");
                panelCornerBL = Image.FromFile(ThemesAbsolutePath + guiName + "\\Panel\\bl.jpg");
                panelCornerBR = Image.FromFile(ThemesAbsolutePath + guiName + "\\Panel\\br.jpg");
                panelTop = Image.FromFile(ThemesAbsolutePath + guiName + "\\Panel\\t.jpg");
                panelBottom = Image.FromFile(ThemesAbsolutePath + guiName + "\\Panel\\b.jpg");
                panelLeft = Image.FromFile(ThemesAbsolutePath + guiName + "\\Panel\\l.jpg");
                panelRight = Image.FromFile(ThemesAbsolutePath + guiName + "\\Panel\\r.jpg");
                panelBackground = Image.FromFile(ThemesAbsolutePath + guiName + "\\Panel\\background.jpg");
                panelInternalCornerTL = Image.FromFile(ThemesAbsolutePath + guiName + "\\PanelInternal\\tl.jpg");
                panelInternalCornerTR = Image.FromFile(ThemesAbsolutePath + guiName + "\\PanelInternal\\tr.jpg");
                panelInternalCornerBL = Image.FromFile(ThemesAbsolutePath + guiName + "\\PanelInternal\\bl.jpg");
                panelInternalCornerBR = Image.FromFile(ThemesAbsolutePath + guiName + "\\PanelInternal\\br.jpg");
                panelInternalTop = Image.FromFile(ThemesAbsolutePath + guiName + "\\PanelInternal\\t.jpg");
                panelInternalBottom = Image.FromFile(ThemesAbsolutePath + guiName + "\\PanelInternal\\b.jpg");
                panelInternalLeft = Image.FromFile(ThemesAbsolutePath + guiName + "\\PanelInternal\\l.jpg");
                panelInternalRight = Image.FromFile(ThemesAbsolutePath + guiName + "\\PanelInternal\\r.jpg");
                panelInternalBackground = Image.FromFile(ThemesAbsolutePath + guiName + "\\PanelInternal\\background.jpg");

                // The reader is closed here on success. The catch closes it on every failure path.
                if (inFile != null) inFile.Close();
                return true;
            }
            catch
            {
                // The message shows the name that was requested, while guiName is reset to
                // "default" just below.
                MessageBox.Show("Error: Could not load '" + theme + "' theme");
                guiName = "default";
                if (outFile != null) outFile.Close();
                if( inFile != null ) inFile.Close();
                // The nested call passes "default", so it never recurses again. At most one
                // fallback load happens.
                if (theme.ToLower() != "default")
                    SetTheme("default", false);
                // Returns false even when the default theme loaded, so callers learn that the
                // requested theme failed.
                return false;
            }
        }

        //Icons
        public static Bitmap GetIcon(string iconName)
        {
            // Lookup order is the current theme's Icons folder, then the default theme's, then a
            // blank image. Each call builds a new Bitmap that the caller owns.
            Bitmap bitmap = null;
            try
            {
                bitmap = new Bitmap(ThemesAbsolutePath + guiName + "\\Icons\\" + iconName);
            }
            catch
            {
                try
                {
                    bitmap = new Bitmap(ThemesAbsolutePath + "default\\Icons\\" + iconName);
                }
                catch
                {
                    // Last resort is a 32x32 all-white bitmap, so a missing icon still yields an
                    // image of usable size. SetPixel takes x (column) before y (row).
                    bitmap = new Bitmap(32, 32);
                    for( int r = 0; r < 32; r++)
                        for (int c = 0; c < 32; c++)
                            bitmap.SetPixel(c, r, Color.White);
                }
            }
            return bitmap;
        }
        
        //Panel Images
        public static Bitmap GetPanelImage(int width, int height)
        {
            // Layers are drawn in order: background tiles, left and right edges, top edge, top
            // corners, bottom edge, bottom corners. Later draws cover earlier ones, so the corners
            // hide the ends of the edges. Tiles that run past the bitmap are clipped. For example,
            // with width 100, a left edge 10 wide and a background 32 wide, the tiles start at x =
            // 10, 42 and 74, and the right edge is drawn over the overhang. The Graphics is
            // disposed here; the returned bitmap belongs to the caller.
            Bitmap panelImage = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(panelImage);

            for (int r = panelTop.Height; r < height; r += panelBackground.Height)
                for (int c = panelLeft.Width; c < width; c += panelBackground.Width)
                    g.DrawImage(panelBackground, c, r, panelBackground.Width, panelBackground.Height);
            for (int r = panelCornerTL.Height; r < height; r += panelLeft.Height)
                g.DrawImage(panelLeft, 0, r, panelLeft.Width, panelLeft.Height);
            for (int r = panelCornerTR.Height; r < height; r += panelRight.Height)
                g.DrawImage(panelRight, width - panelRight.Width, r, panelRight.Width, panelRight.Height);
            for (int c = panelCornerTL.Width; c < width; c += panelTop.Width)
                g.DrawImage(panelTop, c, 0, panelTop.Width, panelTop.Height);
            g.DrawImage(panelCornerTL, 0, 0, panelCornerTL.Width, panelCornerTL.Height);
            g.DrawImage(panelCornerTR, width - panelCornerTR.Width, 0, panelCornerTR.Width, panelCornerTR.Height);
            for (int c = panelCornerBL.Width; c < width; c += panelBottom.Width)
                g.DrawImage(panelBottom, c, height - panelBottom.Height, panelBottom.Width, panelBottom.Height);
            g.DrawImage(panelCornerBL, 0, height - panelCornerBL.Height, panelCornerBL.Width, panelCornerBL.Height);
            g.DrawImage(panelCornerBR, width - panelCornerBR.Width, height - panelCornerBR.Height, panelCornerBR.Width, panelCornerBR.Height);
            g.Dispose();

            return panelImage;
        }
        /// <summary>
        /// Same tiling and layer order as GetPanelImage, using the internal image set.
        /// </summary>
        public static Bitmap GetPanelInteralImage(int width, int height)
        {
            Bitmap panelInternalImage = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(panelInternalImage);

            for (int r = panelInternalTop.Height; r < height; r += panelInternalBackground.Height)
                for (int c = panelInternalLeft.Width; c < width; c += panelInternalBackground.Width)
                    g.DrawImage(panelInternalBackground, c, r, panelInternalBackground.Width, panelInternalBackground.Height);
            for (int r = panelInternalCornerTL.Height; r < height; r += panelInternalLeft.Height)
                g.DrawImage(panelInternalLeft, 0, r, panelInternalLeft.Width, panelInternalLeft.Height);
            for (int r = panelInternalCornerTR.Height; r < height; r += panelInternalRight.Height)
                g.DrawImage(panelInternalRight, width - panelInternalRight.Width, r, panelInternalRight.Width, panelInternalRight.Height);
            for (int c = panelInternalCornerTL.Width; c < width; c += panelInternalTop.Width)
                g.DrawImage(panelInternalTop, c, 0, panelInternalTop.Width, panelInternalTop.Height);
            g.DrawImage(panelInternalCornerTL, 0, 0, panelInternalCornerTL.Width, panelInternalCornerTL.Height);
            g.DrawImage(panelInternalCornerTR, width - panelInternalCornerTR.Width, 0, panelInternalCornerTR.Width, panelInternalCornerTR.Height);
            for (int c = panelInternalCornerBL.Width; c < width; c += panelInternalBottom.Width)
                g.DrawImage(panelInternalBottom, c, height - panelInternalBottom.Height, panelInternalBottom.Width, panelInternalBottom.Height);
            g.DrawImage(panelInternalCornerBL, 0, height - panelInternalCornerBL.Height, panelInternalCornerBL.Width, panelInternalCornerBL.Height);
            g.DrawImage(panelInternalCornerBR, width - panelInternalCornerBR.Width, height - panelInternalCornerBR.Height, panelInternalCornerBR.Width, panelInternalCornerBR.Height);
            g.Dispose();

            return panelInternalImage;
        }

        //Other Methods
        public static Color ParseColor(string colorStr)
        {
            // Expects "r,g,b" and returns an opaque colour. Parts after the third are ignored.
            // int.Parse accepts surrounding spaces, so "10, 20 ,30" works. A value outside 0..255,
            // a missing part or a null line throws inside the try and gives Black.
            string[] colorsStr;
            Color color;
            try
            {
                colorsStr = colorStr.Split(new char[]{','});
                color = Color.FromArgb(int.Parse(colorsStr[0]), int.Parse(colorsStr[1]), int.Parse(colorsStr[2]));
                return color;
            }
            catch
            {
                return Color.Black;
            }
        }
        /// <summary>
        /// Expects four integers in the order top, left, right, bottom, matching indices 0 to 3
        /// used by the spacing getters. For example, "4,8,8,2" gives top 4 and bottom 2. Any
        /// failure returns a fresh all-zero array of length four, so the getters never see a
        /// partial array.
        /// </summary>
        public static int[] ParseSpacing(string spacingStr)
        {
            string[] spacingStrs;
            int top, left, right, bottom;
            try
            {
                spacingStrs = spacingStr.Split(new char[] { ',' });
                top = int.Parse(spacingStrs[0]);
                left = int.Parse(spacingStrs[1]);
                right = int.Parse(spacingStrs[2]);
                bottom = int.Parse(spacingStrs[3]);
                return new int[] { top, left, right, bottom };
            }
            catch
            {
                return new int[4];
            }
        }
    }
}
