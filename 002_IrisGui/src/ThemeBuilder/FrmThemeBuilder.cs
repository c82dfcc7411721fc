/*
 * Interactive editor for a two-panel bordered theme. The outer and inner panels are each framed by
 * eight picture boxes, and clicking a box, a panel or a sample label lets the user pick an image,
 * a color, a spacing or a title height. AlignComponents recomputes the size and position of every
 * frame piece from the images currently set. The hover handlers all go through RaiseAllBordersOut
 * so that the element under the pointer is the one drawn sunken. Loading reads a theme folder of
 * eighteen JPEG files plus a fifteen-line theme.dat into the controls. Saving writes the same
 * layout as .new files, disposes the shown images, deletes the old files, renames the new ones and
 * reloads from disk.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using System.Diagnostics;

namespace IrisGui.ThemeBuilder
{
    public partial class FrmThemeBuilder : Form
    {
        /// <summary>
        /// Folder the image picker opens in. It starts at the program's folder and becomes the
        /// folder of each image file the user picks, so the next picker starts there.
        /// </summary>
        private string lastDirectory = Application.StartupPath;

        /// <summary>
        /// Gaps of the outer panel in pixels. In this form they set the position and width of
        /// lblMainTitle in AlignComponents, appear in lblPanelSpacingMain, and are written as the
        /// twelfth value line of theme.dat in top, left, right, bottom order.
        /// </summary>
        private int mainSpacingL = 32, mainSpacingT = 32, mainSpacingR = 32, mainSpacingB = 32;
        /// <summary>
        /// The same four gaps for pnlInternal. They place and widen lblInteriorTitle and are stored
        /// on the thirteenth line of theme.dat.
        /// </summary>
        private int interiorSpacingL = 32, interiorSpacingT = 32, interiorSpacingR = 32, interiorSpacingB = 32;
        /// <summary>
        /// Each title label is placed so that its top sits this many pixels above its panel's top
        /// spacing. With the defaults, top = 32 - 23 = 9, so a title 23 pixels high ends exactly at
        /// 32. These are saved as the last two lines of theme.dat.
        /// </summary>
        private int mainTitleHeight = 23, interiorTitleHeight = 23;

        /// <summary>
        /// Label whose context menu was opened most recently. The show...Menu methods set it before
        /// the menu appears, and the change handlers called by the menu items read it. Those
        /// handlers do nothing while it is null.
        /// </summary>
        private Label curLabelToEdit = null;
        
        /// <summary>
        /// Name of the theme being edited. It stays null until a load or a Save As sets it, and
        /// btnSave_Click takes null to mean it must ask for a name. After a load it also appears in
        /// the window title.
        /// </summary>
        private string themeName = null;

        public FrmThemeBuilder()
        {
            // Must run first: every call below reads or moves controls that this creates.
            InitializeComponent();

            // Replaces the designer placeholder texts, such as "Back Color: 0r 0g 0b", with the
            // real form color and the 32-pixel spacing defaults.
            ApplyThemeBuilderLabels();
            // Without this the frame boxes keep their designer positions, which use 30-pixel
            // corners and 33-pixel sides, not the 32-pixel defaults used here.
            AlignComponents();
        }

        /// <summary>Updates text in edit mode</summary>
        private void ApplyThemeBuilderLabels()
        {
            // Example: a back color of 240,240,240 reads "Back Color: 240r 240g 240b". Alpha is
            // not shown.
            lblBackColor.Text = "Back Color: " + BackColor.R + "r " + BackColor.G + "g " + BackColor.B + "b";
            // With the defaults this gives "Panel Main Spacing:", then a new line with "32T 32L
            // 32R 32B", in top, left, right, bottom order. The spacing click handlers write the
            // same format.
            lblPanelSpacingMain.Text = "Panel Main Spacing:\n" + mainSpacingT + "T " + mainSpacingL + "L " + mainSpacingR + "R " + mainSpacingB + "B";
            lblPanelSpacingInterior.Text = "Panel Interior Spacing:\n" + interiorSpacingT + "T " + interiorSpacingL + "L " + interiorSpacingR + "R " + interiorSpacingB + "B";
        }

        /// <summary>Updates sizes and locations of all the panels</summary>
        public void AlignComponents()
        {
            // Edge size for any box without an image: corners become 32x32 and side strips 32
            // thick. The corners of each frame are sized first because the strip lengths and all
            // positions below depend on them.
            int cornerWidth = 32;

            // calculate corner sizes
            if (picBorderTopLeft.BackgroundImage == null)
            {
                picBorderTopLeft.Size = new Size(cornerWidth, cornerWidth);
            }
            else
            {
                // A corner with an image takes that image's own pixel size, so the four corners
                // may all differ, and the strips next to each one adapt to it.
                picBorderTopLeft.Size = picBorderTopLeft.BackgroundImage.Size;
            }

            if (picBorderTopRight.BackgroundImage == null)
            {
                picBorderTopRight.Size = new Size(cornerWidth, cornerWidth);
            }
            else
            {
                picBorderTopRight.Size = picBorderTopRight.BackgroundImage.Size;
            }

            if (picBorderBottomLeft.BackgroundImage == null)
            {
                picBorderBottomLeft.Size = new Size(cornerWidth, cornerWidth);
            }
            else
            {
                picBorderBottomLeft.Size = picBorderBottomLeft.BackgroundImage.Size;
            }

            if (picBorderBottomRight.BackgroundImage == null)
            {
                picBorderBottomRight.Size = new Size(cornerWidth, cornerWidth);
            }
            else
            {
                picBorderBottomRight.Size = picBorderBottomRight.BackgroundImage.Size;
            }

            // calculate top and bottom borders
            if (picBorderTop.BackgroundImage == null)
            {
                // The top strip spans the gap between the two top corners. With the designer's
                // 635-pixel-wide panel and default corners it is 635 - 32 - 32 = 571 wide and 32
                // high.
                picBorderTop.Size = new Size(pnlMain.Width - picBorderTopLeft.Width - picBorderTopRight.Width, cornerWidth);
            }
            else
            {
                // With an image the strip keeps the computed length and takes only its thickness
                // from the image height.
                picBorderTop.Size = new Size(pnlMain.Width - picBorderTopLeft.Width - picBorderTopRight.Width, picBorderTop.BackgroundImage.Height);
            }

            if (picBorderBottom.BackgroundImage == null)
            {
                // The bottom strip uses the bottom corners, which can differ from the top ones, so
                // its length is computed separately.
                picBorderBottom.Size = new Size(pnlMain.Width - picBorderBottomLeft.Width - picBorderBottomRight.Width, cornerWidth);
            }
            else
            {
                picBorderBottom.Size = new Size(pnlMain.Width - picBorderBottomLeft.Width - picBorderBottomRight.Width, picBorderBottom.BackgroundImage.Height);
            }

            // calculate right and left borders
            if (picBorderLeft.BackgroundImage == null)
            {
                // The left strip fills the height between the top-left and bottom-left corners.
                // With the designer's 429-pixel-high panel and default corners that is 429 - 32 -
                // 32 = 365.
                picBorderLeft.Size = new Size(cornerWidth, pnlMain.Height - picBorderTopLeft.Height - picBorderBottomLeft.Height);
            }
            else
            {
                // With an image the strip width comes from the image width, and its height is
                // still computed from the corners.
                picBorderLeft.Size = new Size(picBorderLeft.BackgroundImage.Width, pnlMain.Height - picBorderTopLeft.Height - picBorderBottomLeft.Height);
            }

            if (picBorderRight.BackgroundImage == null)
            {
                // The right strip is measured between the right-hand corners, so its height can
                // differ from the left strip's.
                picBorderRight.Size = new Size(cornerWidth, pnlMain.Height - picBorderTopRight.Height - picBorderBottomRight.Height);
            }
            else
            {
                picBorderRight.Size = new Size(picBorderRight.BackgroundImage.Width, pnlMain.Height - picBorderTopRight.Height - picBorderBottomRight.Height);
            }

            // Set locations
            picBorderTopLeft.Location = new Point(0, 0);
            // Positions are set only after every size is known, because each depends on a
            // neighbour's width or height. The top strip starts where the top-left corner ends, at
            // x = 32 by default.
            picBorderTop.Location = new Point(picBorderTopLeft.Width, 0);
            // Aligned to the right edge: x = 635 - 32 = 603 with the default sizes.
            picBorderTopRight.Location = new Point(pnlMain.Width - picBorderTopRight.Width, 0);

            picBorderLeft.Location = new Point(0, picBorderTopLeft.Height);
            // The right strip is flush with the right edge by its own width and starts below the
            // top-right corner.
            picBorderRight.Location = new Point(pnlMain.Width - picBorderRight.Width, picBorderTopRight.Height);

            picBorderBottomLeft.Location = new Point(0, pnlMain.Height - picBorderBottomLeft.Height);
            // The bottom strip is aligned to the panel bottom by its own height, so a strip
            // thinner than the corners still sits flush with the bottom edge.
            picBorderBottom.Location = new Point(picBorderBottomLeft.Width, pnlMain.Height - picBorderBottom.Height);
            picBorderBottomRight.Location = new Point(pnlMain.Width - picBorderBottomRight.Width, pnlMain.Height - picBorderBottomRight.Height);




            // INTERNAL BORDERS

            // calculate corner sizes
            if (picBorderInternalTopLeft.BackgroundImage == null)
            {
                // The inner frame follows the same rules inside pnlInternal, using that panel's
                // own size. pnlInternal itself is never moved or resized by this method.
                picBorderInternalTopLeft.Size = new Size(cornerWidth, cornerWidth);
            }
            else
            {
                picBorderInternalTopLeft.Size = picBorderInternalTopLeft.BackgroundImage.Size;
            }

            if (picBorderInternalTopRight.BackgroundImage == null)
            {
                picBorderInternalTopRight.Size = new Size(cornerWidth, cornerWidth);
            }
            else
            {
                picBorderInternalTopRight.Size = picBorderInternalTopRight.BackgroundImage.Size;
            }

            if (picBorderInternalBottomLeft.BackgroundImage == null)
            {
                picBorderInternalBottomLeft.Size = new Size(cornerWidth, cornerWidth);
            }
            else
            {
                picBorderInternalBottomLeft.Size = picBorderInternalBottomLeft.BackgroundImage.Size;
            }

            if (picBorderInternalBottomRight.BackgroundImage == null)
            {
                picBorderInternalBottomRight.Size = new Size(cornerWidth, cornerWidth);
            }
            else
            {
                picBorderInternalBottomRight.Size = picBorderInternalBottomRight.BackgroundImage.Size;
            }

            // calculate top and bottom borders
            if (picBorderInternalTop.BackgroundImage == null)
            {
                // With the designer's 438-pixel-wide inner panel and default corners: 438 - 32 -
                // 32 = 374.
                picBorderInternalTop.Size = new Size(pnlInternal.Width - picBorderInternalTopLeft.Width - picBorderInternalTopRight.Width, cornerWidth);
            }
            else
            {
                picBorderInternalTop.Size = new Size(pnlInternal.Width - picBorderInternalTopLeft.Width - picBorderInternalTopRight.Width, picBorderInternalTop.BackgroundImage.Height);
            }

            if (picBorderInternalBottom.BackgroundImage == null)
            {
                picBorderInternalBottom.Size = new Size(pnlInternal.Width - picBorderInternalBottomLeft.Width - picBorderInternalBottomRight.Width, cornerWidth);
            }
            else
            {
                picBorderInternalBottom.Size = new Size(pnlInternal.Width - picBorderInternalBottomLeft.Width - picBorderInternalBottomRight.Width, picBorderInternalBottom.BackgroundImage.Height);
            }

            // calculate right and left borders
            if (picBorderInternalLeft.BackgroundImage == null)
            {
                // With the designer's 224-pixel inner height: 224 - 32 - 32 = 160.
                picBorderInternalLeft.Size = new Size(cornerWidth, pnlInternal.Height - picBorderInternalTopLeft.Height - picBorderInternalBottomLeft.Height);
            }
            else
            {
                picBorderInternalLeft.Size = new Size(picBorderInternalLeft.BackgroundImage.Width, pnlInternal.Height - picBorderInternalTopLeft.Height - picBorderInternalBottomLeft.Height);
            }

            if (picBorderInternalRight.BackgroundImage == null)
            {
                picBorderInternalRight.Size = new Size(cornerWidth, pnlInternal.Height - picBorderInternalTopRight.Height - picBorderInternalBottomRight.Height);
            }
            else
            {
                picBorderInternalRight.Size = new Size(picBorderInternalRight.BackgroundImage.Width, pnlInternal.Height - picBorderInternalTopRight.Height - picBorderInternalBottomRight.Height);
            }

            // Set locations
            picBorderInternalTopLeft.Location = new Point(0, 0);
            picBorderInternalTop.Location = new Point(picBorderInternalTopLeft.Width, 0);
            picBorderInternalTopRight.Location = new Point(pnlInternal.Width - picBorderInternalTopRight.Width, 0);

            picBorderInternalLeft.Location = new Point(0, picBorderInternalTopLeft.Height);
            picBorderInternalRight.Location = new Point(pnlInternal.Width - picBorderInternalRight.Width, picBorderInternalTopRight.Height);

            picBorderInternalBottomLeft.Location = new Point(0, pnlInternal.Height - picBorderInternalBottomLeft.Height);
            picBorderInternalBottom.Location = new Point(picBorderInternalBottomLeft.Width, pnlInternal.Height - picBorderInternalBottom.Height);
            picBorderInternalBottomRight.Location = new Point(pnlInternal.Width - picBorderInternalBottomRight.Width, pnlInternal.Height - picBorderInternalBottomRight.Height);


            //INNER TITLES
            lblMainTitle.Location = new Point(mainSpacingL, mainSpacingT - mainTitleHeight);
            // The title spans the panel minus the left and right spacing, 635 - 32 - 32 = 571 with
            // defaults. Its top was set to spacing top minus title height. The sample text labels
            // are not moved by this method.
            lblMainTitle.Width = pnlMain.Width - mainSpacingL - mainSpacingR;

            // Placed relative to pnlInternal using the interior spacing: x = 32 and top = 32 - 23
            // = 9 with defaults.
            lblInteriorTitle.Location = new Point(interiorSpacingL, interiorSpacingT - interiorTitleHeight);
            // 438 - 32 - 32 = 374 wide with the designer size.
            lblInteriorTitle.Width = pnlInternal.Width - interiorSpacingL - interiorSpacingR;
        }

        /// <summary>
        /// Returns every frame box and both panels to their resting look: a FixedSingle outline
        /// while no image is set, so an empty slot is drawn as an outline, and no border once an
        /// image fills it. All eight labels listed go back to None. Each hover handler calls this
        /// first and then sinks its own element with Fixed3D, which clears any earlier highlight.
        /// </summary>
        private void RaiseAllBordersOut()
        {
            if (picBorderTop.BackgroundImage == null)
            {
                picBorderTop.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderTop.BorderStyle = BorderStyle.None;
            }

            if (picBorderTopLeft.BackgroundImage == null)
            {
                picBorderTopLeft.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderTopLeft.BorderStyle = BorderStyle.None;
            }

            if (picBorderTopRight.BackgroundImage == null)
            {
                picBorderTopRight.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderTopRight.BorderStyle = BorderStyle.None;
            }

            if (picBorderLeft.BackgroundImage == null)
            {
                picBorderLeft.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderLeft.BorderStyle = BorderStyle.None;
            }

            if (picBorderRight.BackgroundImage == null)
            {
                picBorderRight.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderRight.BorderStyle = BorderStyle.None;
            }

            if (picBorderBottomLeft.BackgroundImage == null)
            {
                picBorderBottomLeft.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderBottomLeft.BorderStyle = BorderStyle.None;
            }

            if (picBorderBottom.BackgroundImage == null)
            {
                picBorderBottom.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderBottom.BorderStyle = BorderStyle.None;
            }

            if (picBorderBottomRight.BackgroundImage == null)
            {
                picBorderBottomRight.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderBottomRight.BorderStyle = BorderStyle.None;
            }

            if (picBorderInternalTop.BackgroundImage == null)
            {
                picBorderInternalTop.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderInternalTop.BorderStyle = BorderStyle.None;
            }

            if (picBorderInternalTopLeft.BackgroundImage == null)
            {
                picBorderInternalTopLeft.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderInternalTopLeft.BorderStyle = BorderStyle.None;
            }

            if (picBorderInternalTopRight.BackgroundImage == null)
            {
                picBorderInternalTopRight.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderInternalTopRight.BorderStyle = BorderStyle.None;
            }

            if (picBorderInternalLeft.BackgroundImage == null)
            {
                picBorderInternalLeft.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderInternalLeft.BorderStyle = BorderStyle.None;
            }

            if (picBorderInternalRight.BackgroundImage == null)
            {
                picBorderInternalRight.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderInternalRight.BorderStyle = BorderStyle.None;
            }

            if (picBorderInternalBottomLeft.BackgroundImage == null)
            {
                picBorderInternalBottomLeft.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderInternalBottomLeft.BorderStyle = BorderStyle.None;
            }

            if (picBorderInternalBottom.BackgroundImage == null)
            {
                picBorderInternalBottom.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderInternalBottom.BorderStyle = BorderStyle.None;
            }

            if (picBorderInternalBottomRight.BackgroundImage == null)
            {
                picBorderInternalBottomRight.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                picBorderInternalBottomRight.BorderStyle = BorderStyle.None;
            }

            // The two panels follow the same image rule as the frame boxes.
            if (pnlMain.BackgroundImage == null)
            {
                pnlMain.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                pnlMain.BorderStyle = BorderStyle.None;
            }

            if (pnlInternal.BackgroundImage == null)
            {
                pnlInternal.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                pnlInternal.BorderStyle = BorderStyle.None;
            }

            // Labels have no resting border in either case. Their MouseMove handlers test for None
            // to tell that they are not yet highlighted.
            lblBackColor.BorderStyle = BorderStyle.None;
            lblFormText.BorderStyle = BorderStyle.None;
            lblInteriorText.BorderStyle = BorderStyle.None;
            lblInteriorTitle.BorderStyle = BorderStyle.None;
            lblMainText.BorderStyle = BorderStyle.None;
            lblMainTitle.BorderStyle = BorderStyle.None;
            lblPanelSpacingInterior.BorderStyle = BorderStyle.None;
            lblPanelSpacingMain.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Each frame box and panel click follows this pattern. It asks for an image file and keeps
        /// the old image when the picker is cancelled or the file fails to load, since both return
        /// null. It then reruns the layout so the box and its neighbours take the new image's size.
        /// </summary>
        private void picBorderTop_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderTop.BackgroundImage = img;
            }
            AlignComponents();
        }

        /// <summary>
        /// A new corner image also changes the length and position of the two strips that meet it,
        /// which is why the whole layout is recomputed rather than just this box.
        /// </summary>
        private void picBorderTopLeft_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderTopLeft.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderTopRight_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderTopRight.BackgroundImage = img;
            }
            AlignComponents();
        }

        /// <summary>
        /// For a side strip only the image width is used. The box height is still computed from the
        /// corners above and below it.
        /// </summary>
        private void picBorderLeft_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderLeft.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderRight_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderRight.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderBottomLeft_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderBottomLeft.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderBottomRight_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderBottomRight.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderBottom_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderBottom.BackgroundImage = img;
            }
            AlignComponents();
        }

        /// <summary>
        /// Inner frame boxes work the same way but are laid out against pnlInternal.
        /// </summary>
        private void picBorderInternalTopLeft_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderInternalTopLeft.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderInternalTop_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderInternalTop.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderInternalTopRight_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderInternalTopRight.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderInternalLeft_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderInternalLeft.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderInternalRight_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderInternalRight.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderInternalBottomLeft_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderInternalBottomLeft.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderInternalBottom_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderInternalBottom.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void picBorderInternalBottomRight_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                picBorderInternalBottomRight.BackgroundImage = img;
            }
            AlignComponents();
        }

        /// <summary>
        /// AlignComponents does not read the panel's background image, so the layout is unchanged.
        /// The image affects this panel's resting border in RaiseAllBordersOut, and saving requires
        /// it.
        /// </summary>
        private void pnlMain_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                pnlMain.BackgroundImage = img;
            }
            AlignComponents();
        }

        private void pnlInternal_Click(object sender, EventArgs e)
        {
            Image img = GetImageFromFile();
            if (img != null)
            {
                pnlInternal.BackgroundImage = img;
            }
            AlignComponents();
        }

        /// <summary>
        /// Clicking the bare form asks for a new form back color. The edit panel's color is
        /// captured first and then set explicitly on pnlEdit, pnlMain and pnlInternal. That keeps
        /// those panels looking as before instead of following the form's new color, as WinForms
        /// children without their own BackColor do.
        /// </summary>
        private void FrmThemeBuilder_Click(object sender, EventArgs e)
        {
            Color backupPanelColor = pnlEdit.BackColor;
            object input = GetColorInput();
            // GetColorInput gives null on cancel, in which case BackColor stays as it was and the
            // panels are simply re-given their current color.
            if (input != null)
            {
                Color c = (Color)input;
                BackColor = c;                
            }
            pnlEdit.BackColor = backupPanelColor;
            pnlInternal.BackColor = backupPanelColor;
            pnlMain.BackColor = backupPanelColor;
            // Only the back-color label depends on BackColor, so it is the only text refreshed
            // here.
            lblBackColor.Text = "Back Color: " + BackColor.R + "r " + BackColor.G + "g " + BackColor.B + "b";
        }

        private void lblBackColor_Click(object sender, EventArgs e)
        {
            // The form handler reads neither argument, so nulls are passed.
            FrmThemeBuilder_Click(null, null);
        }

        private void lblFormText_Click(object sender, EventArgs e)
        {
            // Plain text labels get only the two color items. The two title labels below also get
            // a height item.
            showLabelMenu(lblFormText);
        }

        private void lblMainTitle_Click(object sender, EventArgs e)
        {
            showMainTitleMenu(lblMainTitle);
        }

        private void lblMainText_Click(object sender, EventArgs e)
        {
            showLabelMenu(lblMainText);
        }

        private void lblInteriorTitle_Click(object sender, EventArgs e)
        {
            showInternalTitleMenu(lblInteriorTitle);
        }

        private void lblInteriorText_Click(object sender, EventArgs e)
        {
            showLabelMenu(lblInteriorText);
        }

        private void picBorderTopLeft_MouseEnter(object sender, EventArgs e)
        {
            // Clearing every highlight first means only this box is sunken when the pointer moves
            // straight from another element.
            RaiseAllBordersOut();
            picBorderTopLeft.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderTop_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderTop.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderTopRight_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderTopRight.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderLeft_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderLeft.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderRight_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderRight.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderBottomLeft_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderBottomLeft.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderBottom_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderBottom.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderBottomRight_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderBottomRight.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderInternalTopLeft_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderInternalTopLeft.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderInternalTop_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderInternalTop.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderInternalTopRight_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderInternalTopRight.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderInternalLeft_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderInternalLeft.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderInternalRight_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderInternalRight.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderInternalBottomLeft_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderInternalBottomLeft.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderInternalBottom_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderInternalBottom.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderInternalBottomRight_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            picBorderInternalBottomRight.BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Panels highlight the same way. They get these events only while the pointer is over the
        /// panel's own surface, not over a child box or label.
        /// </summary>
        private void pnlMain_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            pnlMain.BorderStyle = BorderStyle.Fixed3D;
        }

        private void pnlInternal_MouseEnter(object sender, EventArgs e)
        {
            RaiseAllBordersOut();
            pnlInternal.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picBorderTopLeft_MouseLeave(object sender, EventArgs e)
        {
            // Leaving sets FixedSingle whatever the image state. The next RaiseAllBordersOut call
            // removes it again from a box that has an image.
            picBorderTopLeft.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderTop_MouseLeave(object sender, EventArgs e)
        {
            picBorderTop.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderTopRight_MouseLeave(object sender, EventArgs e)
        {
            picBorderTopRight.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderLeft_MouseLeave(object sender, EventArgs e)
        {
            picBorderLeft.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderRight_MouseLeave(object sender, EventArgs e)
        {
            picBorderRight.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderBottomLeft_MouseLeave(object sender, EventArgs e)
        {
            picBorderBottomLeft.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderBottom_MouseLeave(object sender, EventArgs e)
        {
            picBorderBottom.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderBottomRight_MouseLeave(object sender, EventArgs e)
        {
            picBorderBottomRight.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderInternalTopLeft_MouseLeave(object sender, EventArgs e)
        {
            picBorderInternalTopLeft.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderInternalTop_MouseLeave(object sender, EventArgs e)
        {
            picBorderInternalTop.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderInternalTopRight_MouseLeave(object sender, EventArgs e)
        {
            picBorderInternalTopRight.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderInternalLeft_MouseLeave(object sender, EventArgs e)
        {
            picBorderInternalLeft.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderInternalRight_MouseLeave(object sender, EventArgs e)
        {
            picBorderInternalRight.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderInternalBottomLeft_MouseLeave(object sender, EventArgs e)
        {
            picBorderInternalBottomLeft.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderInternalBottom_MouseLeave(object sender, EventArgs e)
        {
            picBorderInternalBottom.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderInternalBottomRight_MouseLeave(object sender, EventArgs e)
        {
            picBorderInternalBottomRight.BorderStyle = BorderStyle.FixedSingle;
        }

        private void picBorderTopLeft_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseEnter does not fire again while the pointer stays inside, so if another handler
            // has since flattened this box, the next movement restores the sunken look. The style
            // test stops every movement from resetting all the borders again.
            if (picBorderTopLeft.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderTopLeft_MouseEnter(null, null);
            }
        }

        private void picBorderTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderTop.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderTop_MouseEnter(null, null);
            }
        }

        private void picBorderTopRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderTopRight.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderTopRight_MouseEnter(null, null);
            }
        }

        private void picBorderLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderLeft.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderLeft_MouseEnter(null, null);
            }
        }

        private void picBorderRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderRight.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderRight_MouseEnter(null, null);
            }
        }

        private void picBorderBottomLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderBottomLeft.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderBottomLeft_MouseEnter(null, null);
            }
        }

        private void picBorderBottom_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderBottom.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderBottom_MouseEnter(null, null);
            }
        }

        private void picBorderBottomRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderBottomRight.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderBottomRight_MouseEnter(null, null);
            }
        }

        private void picBorderInternalTopLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderInternalTopLeft.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderInternalTopLeft_MouseEnter(null, null);
            }
        }

        private void picBorderInternalTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderInternalTop.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderInternalTop_MouseEnter(null, null);
            }
        }

        private void picBorderInternalTopRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderInternalTopRight.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderInternalTopRight_MouseEnter(null, null);
            }
        }

        private void picBorderInternalLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderInternalLeft.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderInternalLeft_MouseEnter(null, null);
            }
        }

        private void picBorderInternalRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderInternalRight.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderInternalRight_MouseEnter(null, null);
            }
        }

        private void picBorderInternalBottomLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderInternalBottomLeft.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderInternalBottomLeft_MouseEnter(null, null);
            }
        }

        private void picBorderInternalBottom_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderInternalBottom.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderInternalBottom_MouseEnter(null, null);
            }
        }

        private void picBorderInternalBottomRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (picBorderInternalBottomRight.BorderStyle != BorderStyle.Fixed3D)
            {
                picBorderInternalBottomRight_MouseEnter(null, null);
            }
        }

        private void pnlMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (pnlMain.BorderStyle != BorderStyle.Fixed3D)
            {
                pnlMain_MouseEnter(null, null);
            }
        }

        private void pnlInternal_MouseMove(object sender, MouseEventArgs e)
        {
            if (pnlInternal.BorderStyle != BorderStyle.Fixed3D)
            {
                pnlInternal_MouseEnter(null, null);
            }
        }

        /// <summary>
        /// Labels have no MouseEnter handler. The first movement over a flat label clears all
        /// highlights and sinks it, and later movements do nothing until something sets it back to
        /// None.
        /// </summary>
        private void lblBackColor_MouseMove(object sender, MouseEventArgs e)
        {
            if (lblBackColor.BorderStyle == BorderStyle.None)
            {
                RaiseAllBordersOut();
                lblBackColor.BorderStyle = BorderStyle.Fixed3D;
            }
        }

        private void pnlEdit_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving over the edit panel's own surface clears every highlight, so no frame element
            // stays sunken while the pointer is among the edit controls.
            RaiseAllBordersOut();
        }

        private void lblPanelSpacingMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (lblPanelSpacingMain.BorderStyle == BorderStyle.None)
            {
                RaiseAllBordersOut();
                lblPanelSpacingMain.BorderStyle = BorderStyle.Fixed3D;
            }
        }

        private void lblFormText_MouseMove(object sender, MouseEventArgs e)
        {
            if (lblFormText.BorderStyle == BorderStyle.None)
            {
                RaiseAllBordersOut();
                lblFormText.BorderStyle = BorderStyle.Fixed3D;
            }
        }

        private void lblMainTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (lblMainTitle.BorderStyle == BorderStyle.None)
            {
                RaiseAllBordersOut();
                lblMainTitle.BorderStyle = BorderStyle.Fixed3D;
            }
        }

        private void lblMainText_MouseMove(object sender, MouseEventArgs e)
        {
            if (lblMainText.BorderStyle == BorderStyle.None)
            {
                RaiseAllBordersOut();
                lblMainText.BorderStyle = BorderStyle.Fixed3D;
            }
        }

        private void lblInteriorTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (lblInteriorTitle.BorderStyle == BorderStyle.None)
            {
                RaiseAllBordersOut();
                lblInteriorTitle.BorderStyle = BorderStyle.Fixed3D;
            }
        }

        private void lblInteriorText_MouseMove(object sender, MouseEventArgs e)
        {
            if (lblInteriorText.BorderStyle == BorderStyle.None)
            {
                RaiseAllBordersOut();
                lblInteriorText.BorderStyle = BorderStyle.Fixed3D;
            }
        }

        private void lblPanelSpacingInterior_MouseMove(object sender, MouseEventArgs e)
        {
            if (lblPanelSpacingInterior.BorderStyle == BorderStyle.None)
            {
                RaiseAllBordersOut();
                lblPanelSpacingInterior.BorderStyle = BorderStyle.Fixed3D;
            }
        }

        private Image GetImageFromFile()
        {
            // The picker reopens in the folder of the last chosen image.
            openFileDialog.InitialDirectory = lastDirectory;
            openFileDialog.Title = "Select Image File";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                String fileName = openFileDialog.FileName;
                // Keeps everything before the last separator, so choosing themes\wood\tl.png sets
                // the folder to themes\wood. The folder is stored before the load is tried, so it
                // is kept even if the file turns out not to be an image.
                lastDirectory = fileName.Substring(0, fileName.LastIndexOf(Path.DirectorySeparatorChar));
                try
                {
                    // Any exception from loading, such as from a non-image file, becomes a message
                    // and a null result, which the click handlers treat like a cancel.
                    Image img = Image.FromFile(fileName);
                    return img;
                }
                catch
                {
                    MessageBox.Show("Sorry, not a valid image file :-(");
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the chosen Color boxed as object, or null when the dialog is cancelled. The
        /// object return type lets callers tell a cancel apart from a real color.
        /// </summary>
        private object GetColorInput()
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                return cd.Color;
            }
            return null;
        }

        /// <summary>
        /// Builds a new three-item context menu on each call. The label goes into curLabelToEdit
        /// before the menu opens, because the item handlers run later and find their target only
        /// through that field.
        /// </summary>
        private void showMainTitleMenu(Label label)
        {
            MenuItem mi1 = new MenuItem("Change Height", new EventHandler(changeMainTitleHeight));
            MenuItem mi2 = new MenuItem("Change Foreground Color", new EventHandler(changeLabelForeground));
            MenuItem mi3 = new MenuItem("Change Background Color", new EventHandler(ChangeLabelBackground));
            MenuItem[] menu = new MenuItem[] { mi1, mi2, mi3 };
            ContextMenu cm = new ContextMenu(menu);
            curLabelToEdit = label;
            Point cpos = Cursor.Position;
            // The screen cursor position is converted to label coordinates so the menu opens at
            // the pointer.
            cm.Show(label, label.PointToClient(cpos));
        }

        /// <summary>
        /// Same as the main-title menu, except the height item adjusts the interior title.
        /// </summary>
        private void showInternalTitleMenu(Label label)
        {
            MenuItem mi1 = new MenuItem("Change Height", new EventHandler(changeInternalTitleHeight));
            MenuItem mi2 = new MenuItem("Change Foreground Color", new EventHandler(changeLabelForeground));
            MenuItem mi3 = new MenuItem("Change Background Color", new EventHandler(ChangeLabelBackground));
            MenuItem[] menu = new MenuItem[] { mi1, mi2, mi3 };
            ContextMenu cm = new ContextMenu(menu);
            curLabelToEdit = label;
            Point cpos = Cursor.Position;
            cm.Show(label, label.PointToClient(cpos));
        }

        /// <summary>
        /// Two-item variant for the sample text labels, with no height item.
        /// </summary>
        private void showLabelMenu(Label label)
        {
            MenuItem mi2 = new MenuItem("Change Foreground Color", new EventHandler(changeLabelForeground));
            MenuItem mi3 = new MenuItem("Change Background Color", new EventHandler(ChangeLabelBackground));
            MenuItem[] menu = new MenuItem[] { mi2, mi3 };
            ContextMenu cm = new ContextMenu(menu);
            curLabelToEdit = label;
            Point cpos = Cursor.Position;
            cm.Show(label, label.PointToClient(cpos));
        }

        /// <summary>
        /// Offers the current height in FrmIntegerInput and takes its Value only when that form's
        /// DialogResult is OK. The title is then moved so its top sits mainTitleHeight above the
        /// top spacing.
        /// </summary>
        private void changeMainTitleHeight(object sender, EventArgs e)
        {
            if (curLabelToEdit != null)
            {
                FrmIntegerInput fii = new FrmIntegerInput(mainTitleHeight);
                if (fii.DialogResult == DialogResult.OK)
                {
                    mainTitleHeight = fii.Value;
                }
                // Example: a height of 30 with a spacing of 32 gives Top = 2. Only Top changes;
                // the label's Height is left alone. A height larger than the spacing gives a
                // negative Top, so the label extends above the panel's top edge.
                lblMainTitle.Top = mainSpacingT - mainTitleHeight;
            }
        }

        /// <summary>
        /// Interior counterpart of changeMainTitleHeight, using interiorTitleHeight and
        /// interiorSpacingT to move lblInteriorTitle.
        /// </summary>
        private void changeInternalTitleHeight(object sender, EventArgs e)
        {
            if (curLabelToEdit != null)
            {
                FrmIntegerInput fii = new FrmIntegerInput(interiorTitleHeight);
                if (fii.DialogResult == DialogResult.OK)
                {
                    interiorTitleHeight = fii.Value;
                }
                lblInteriorTitle.Top = interiorSpacingT - interiorTitleHeight;
            }
        }

        /// <summary>
        /// Recolors whichever label opened the menu. A cancelled color dialog leaves it unchanged.
        /// The new color reaches theme.dat only on the next save.
        /// </summary>
        private void changeLabelForeground(object sender, EventArgs e)
        {
            if (curLabelToEdit != null)
            {
                object input = GetColorInput();
                if (input != null)
                {
                    Color c = (Color)input;
                    curLabelToEdit.ForeColor = c;
                }
            }
        }

        /// <summary>
        /// Background counterpart of changeLabelForeground, with the same cancel and null rules.
        /// </summary>
        private void ChangeLabelBackground(object sender, EventArgs e)
        {
            if (curLabelToEdit != null)
            {
                object input = GetColorInput();
                if (input != null)
                {
                    Color c = (Color)input;
                    curLabelToEdit.BackColor = c;
                }
            }
        }

        /// <summary>
        /// Opens FrmPanelSpacing with the current values in top, left, right, bottom order. It then
        /// packs the dialog result and the four entered values into a PanelSpacingInput.
        /// </summary>
        private PanelSpacingInput GetPanelSpacingInput(int initialTop, int initialLeft, int initialRight, int initialBottom)
        {
            FrmPanelSpacing fps = new FrmPanelSpacing(initialTop, initialLeft, initialRight, initialBottom);
            fps.ShowDialog();
            // Waits in 10 ms sleeps until the dialog's DialogResult is no longer None.
            while (fps.DialogResult == DialogResult.None)
            {
                System.Threading.Thread.Sleep(10);
            }

            // The values are copied even when the user cancels, so callers must check Result
            // before using them.
            PanelSpacingInput psi = new PanelSpacingInput(fps.DialogResult, fps.TopInput, fps.LeftInput, fps.RightInput, fps.BottomInput);

            return psi;
        }

        /// <summary>
        /// New outer spacing is applied only on OK. The label is rewritten in the same format
        /// ApplyThemeBuilderLabels uses, and the layout is rerun so lblMainTitle takes its new
        /// position and width.
        /// </summary>
        private void lblPanelSpacingMain_Click(object sender, EventArgs e)
        {
            PanelSpacingInput psi = GetPanelSpacingInput(mainSpacingT, mainSpacingL, mainSpacingR, mainSpacingB);
            if (psi.Result == DialogResult.OK)
            {
                mainSpacingT = psi.Top;
                mainSpacingL = psi.Left;
                mainSpacingR = psi.Right;
                mainSpacingB = psi.Bottom;

                lblPanelSpacingMain.Text = "Panel Main Spacing:\n" + psi.Top + "T " + psi.Left + "L " + psi.Right + "R " + psi.Bottom + "B";

                AlignComponents();

            }
        }

        /// <summary>
        /// Interior counterpart: on OK it updates the interior spacing, its label and the layout of
        /// lblInteriorTitle.
        /// </summary>
        private void lblPanelSpacingInterior_Click(object sender, EventArgs e)
        {
            PanelSpacingInput psi = GetPanelSpacingInput(interiorSpacingT, interiorSpacingL, interiorSpacingR, interiorSpacingB);
            if (psi.Result == DialogResult.OK)
            {
                interiorSpacingT = psi.Top;
                interiorSpacingL = psi.Left;
                interiorSpacingR = psi.Right;
                interiorSpacingB = psi.Bottom;

                lblPanelSpacingInterior.Text = "Panel Interior Spacing:\n" + psi.Top + "T " + psi.Left + "L " + psi.Right + "R " + psi.Bottom + "B";

                AlignComponents();

            }
        }

        /// <summary>
        /// Shows FrmThemeToLoad owned by this form and returns its Theme on OK. Any other result
        /// gives null, which btnLoad_Click treats as nothing to load.
        /// </summary>
        private string GetThemeToLoad()
        {
            FrmThemeToLoad ftl = new FrmThemeToLoad();
            ftl.ShowDialog(this);
            while (ftl.DialogResult == DialogResult.None)
            {
                Thread.Sleep(10);
            }

            if (ftl.DialogResult == DialogResult.OK)
            {
                return ftl.Theme;
            }
            else
            {
                return null;
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            String theme = GetThemeToLoad();
            if (theme != null)
            {
                // The name is stored before loading so LoadTheme can show it in the window title
                // and a later Save writes back to the same folder.
                themeName = theme;
                // The theme folder is ThemesAbsolutePath followed directly by the name and a
                // backslash, the same path SaveTheme builds.
                String path = IrisGuiVariables.ThemesAbsolutePath + theme + "\\";
                LoadTheme(path);
            }
        }

        /// <summary>
        /// Reads a theme folder into the editor: eighteen images, then theme.dat. The first failure
        /// anywhere stops everything after it. Values already assigned stay, the remaining fields
        /// keep their previous values, and a message reports the partial load.
        /// </summary>
        private void LoadTheme(String themePath)
        {
            StreamReader sr = null;
            try
            {
                // Clear all borders
                pnlMain.BackgroundImage = null;
                // All images are dropped before any is read, so a theme missing a file does not
                // show pieces of the theme open before it.
                picBorderTop.BackgroundImage = null;
                picBorderLeft.BackgroundImage = null;
                picBorderRight.BackgroundImage = null;
                picBorderBottom.BackgroundImage = null;
                picBorderTopLeft.BackgroundImage = null;
                picBorderTopRight.BackgroundImage = null;
                picBorderBottomLeft.BackgroundImage = null;
                picBorderBottomRight.BackgroundImage = null;

                pnlInternal.BackgroundImage = null;
                picBorderInternalTop.BackgroundImage = null;
                picBorderInternalLeft.BackgroundImage = null;
                picBorderInternalRight.BackgroundImage = null;
                picBorderInternalBottom.BackgroundImage = null;
                picBorderInternalTopLeft.BackgroundImage = null;
                picBorderInternalTopRight.BackgroundImage = null;
                picBorderInternalBottomLeft.BackgroundImage = null;
                picBorderInternalBottomRight.BackgroundImage = null;

                // Load Backgrounds and images
                pnlMain.BackgroundImage = Image.FromFile(themePath + "Panel\\background.jpg");
                // Each folder holds background, t, l, r, b, tl, tr, bl and br as .jpg files. A
                // missing file throws here and skips everything after it.
                picBorderTop.BackgroundImage = Image.FromFile(themePath + "Panel\\t.jpg");
                picBorderLeft.BackgroundImage = Image.FromFile(themePath + "Panel\\l.jpg");
                picBorderRight.BackgroundImage = Image.FromFile(themePath + "Panel\\r.jpg");
                picBorderBottom.BackgroundImage = Image.FromFile(themePath + "Panel\\b.jpg");
                picBorderTopLeft.BackgroundImage = Image.FromFile(themePath + "Panel\\tl.jpg");
                picBorderTopRight.BackgroundImage = Image.FromFile(themePath + "Panel\\tr.jpg");
                picBorderBottomLeft.BackgroundImage = Image.FromFile(themePath + "Panel\\bl.jpg");
                picBorderBottomRight.BackgroundImage = Image.FromFile(themePath + "Panel\\br.jpg");

                // PanelInternal has the same nine names as Panel.
                pnlInternal.BackgroundImage = Image.FromFile(themePath + "PanelInternal\\background.jpg");
                picBorderInternalTop.BackgroundImage = Image.FromFile(themePath + "PanelInternal\\t.jpg");
                picBorderInternalLeft.BackgroundImage = Image.FromFile(themePath + "PanelInternal\\l.jpg");
                picBorderInternalRight.BackgroundImage = Image.FromFile(themePath + "PanelInternal\\r.jpg");
                picBorderInternalBottom.BackgroundImage = Image.FromFile(themePath + "PanelInternal\\b.jpg");
                picBorderInternalTopLeft.BackgroundImage = Image.FromFile(themePath + "PanelInternal\\tl.jpg");
                picBorderInternalTopRight.BackgroundImage = Image.FromFile(themePath + "PanelInternal\\tr.jpg");
                picBorderInternalBottomLeft.BackgroundImage = Image.FromFile(themePath + "PanelInternal\\bl.jpg");
                picBorderInternalBottomRight.BackgroundImage = Image.FromFile(themePath + "PanelInternal\\br.jpg");

                // Load theme.dat
                sr = new StreamReader(themePath + "theme.dat");
                // theme.dat holds one value per line. The first is the form back color. Next come
                // the back and then fore colors of the form text, main text, interior text, main
                // title and interior title. The order must match what SaveTheme writes.
                this.BackColor = IrisGuiVariables.ParseColor(sr.ReadLine());
                lblFormText.BackColor = IrisGuiVariables.ParseColor(sr.ReadLine());
                lblFormText.ForeColor = IrisGuiVariables.ParseColor(sr.ReadLine());
                lblMainText.BackColor = IrisGuiVariables.ParseColor(sr.ReadLine());
                lblMainText.ForeColor = IrisGuiVariables.ParseColor(sr.ReadLine());
                lblInteriorText.BackColor = IrisGuiVariables.ParseColor(sr.ReadLine());
                lblInteriorText.ForeColor = IrisGuiVariables.ParseColor(sr.ReadLine());
                lblMainTitle.BackColor = IrisGuiVariables.ParseColor(sr.ReadLine());
                lblMainTitle.ForeColor = IrisGuiVariables.ParseColor(sr.ReadLine());
                lblInteriorTitle.BackColor = IrisGuiVariables.ParseColor(sr.ReadLine());
                lblInteriorTitle.ForeColor = IrisGuiVariables.ParseColor(sr.ReadLine());

                // Each spacing line gives four integers, read by index as top, left, right,
                // bottom, the order SaveTheme writes them. An array shorter than four throws, and
                // the catch below reports it.
                int[] mainSpacing = IrisGuiVariables.ParseSpacing(sr.ReadLine());
                int[] interiorSpacing = IrisGuiVariables.ParseSpacing(sr.ReadLine());

                mainSpacingT = mainSpacing[0];
                mainSpacingL = mainSpacing[1];
                mainSpacingR = mainSpacing[2];
                mainSpacingB = mainSpacing[3];

                interiorSpacingT = interiorSpacing[0];
                interiorSpacingL = interiorSpacing[1];
                interiorSpacingR = interiorSpacing[2];
                interiorSpacingB = interiorSpacing[3];

                // The two title heights follow the spacings, in the order SaveTheme writes them.
                mainTitleHeight = int.Parse(sr.ReadLine());
                interiorTitleHeight = int.Parse(sr.ReadLine());

                // Reached only when every file and every line was read.
                this.Text = "Theme Builder - " + themeName;
            }
            catch
            {
                // A missing image, a missing line or a bad number all end here. The title is still
                // updated with the theme name.
                MessageBox.Show("Could not completely load theme data file.  Opening what could be recovered...");
                this.Text = "Theme Builder - " + themeName;
            }
            finally
            {
                // After success or failure, the finally block closes the reader and refreshes the
                // labels and the layout, so box sizes match whichever images did load.
                if (sr != null)
                    sr.Close();
                ApplyThemeBuilderLabels();
                AlignComponents();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A theme that was never loaded or named goes through Save As. Otherwise the save
            // overwrites its own folder.
            if (themeName == null)
            {
                btnSaveAs_Click(null, null);
            }
            else
            {
                SaveTheme(themeName);
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            // Asks for a name with FrmSaveAs owned by this form.
            FrmSaveAs fsa = new FrmSaveAs();
            fsa.ShowDialog(this);
            // Waits in 10 ms sleeps until the dialog result is set.
            while (fsa.DialogResult == DialogResult.None)
            {
                Thread.Sleep(10);
            }
            if (fsa.DialogResult == DialogResult.OK)
            {
                // The name is kept even if SaveTheme then refuses, so later Save clicks go
                // straight to it.
                themeName = fsa.ThemeName;
                SaveTheme(fsa.ThemeName);
            }
        }

        /// <summary>
        /// Writes the editor state to ThemesAbsolutePath plus the name. Three checks can refuse the
        /// save: a file named lock in that folder, a name equal to the current GUI name, or any of
        /// the eighteen images being unset. Every file is first written with a .new suffix, so an
        /// error while writing leaves the existing files in place. Only after all writes succeed
        /// are the old files deleted and the new ones renamed.
        /// </summary>
        private void SaveTheme(String theme)
        {
            String path = IrisGuiVariables.ThemesAbsolutePath + theme + "\\";

            if (File.Exists(path + "lock"))
            {
                MessageBox.Show("Theme is locked. It cannot be overwritten.");
            }
            else if (IrisGuiVariables.CurrentGuiName.ToLower().Equals(theme.ToLower()))
            {
                // Both names are lowercased before comparing, so Dark and dark count as the same
                // theme.
                MessageBox.Show("Cannot overwrite the current theme.  Save as a different name and then change the current theme.");
            }
            else if (picBorderBottom.BackgroundImage != null && picBorderBottomLeft.BackgroundImage != null && picBorderBottomRight.BackgroundImage != null && picBorderInternalBottom.BackgroundImage != null && picBorderInternalBottomLeft.BackgroundImage != null && picBorderInternalBottomRight.BackgroundImage != null && picBorderInternalLeft.BackgroundImage != null && picBorderInternalRight.BackgroundImage != null && picBorderInternalTop.BackgroundImage != null && picBorderInternalTopLeft.BackgroundImage != null && picBorderInternalTopRight.BackgroundImage != null && picBorderLeft.BackgroundImage != null && picBorderRight.BackgroundImage != null && picBorderTop.BackgroundImage != null && picBorderTopLeft.BackgroundImage != null && picBorderTopRight.BackgroundImage != null && pnlInternal.BackgroundImage != null && pnlMain.BackgroundImage != null)
            {
                // Recorded before the folder is created, so the error cleanup knows whether the
                // folder belongs to this save.
                bool existed = Directory.Exists(path);
                try
                {
                    // CreateDirectory has no effect on a folder that already exists, so these
                    // three calls also work when overwriting a theme.
                    Directory.CreateDirectory(path);

                    Directory.CreateDirectory(path + "Panel");
                    Directory.CreateDirectory(path + "PanelInternal");

                    // Save Backgrounds and images
                    picBorderTop.BackgroundImage.Save(path + "Panel\\t.jpg.new", ImageFormat.Jpeg);
                    picBorderLeft.BackgroundImage.Save(path + "Panel\\l.jpg.new", ImageFormat.Jpeg);
                    picBorderRight.BackgroundImage.Save(path + "Panel\\r.jpg.new", ImageFormat.Jpeg);
                    picBorderBottom.BackgroundImage.Save(path + "Panel\\b.jpg.new", ImageFormat.Jpeg);
                    picBorderTopLeft.BackgroundImage.Save(path + "Panel\\tl.jpg.new", ImageFormat.Jpeg);
                    picBorderTopRight.BackgroundImage.Save(path + "Panel\\tr.jpg.new", ImageFormat.Jpeg);
                    picBorderBottomLeft.BackgroundImage.Save(path + "Panel\\bl.jpg.new", ImageFormat.Jpeg);
                    picBorderBottomRight.BackgroundImage.Save(path + "Panel\\br.jpg.new", ImageFormat.Jpeg);
                    // Every image is re-encoded as JPEG whatever format it was picked in, because
                    // LoadTheme reads fixed .jpg names.
                    pnlMain.BackgroundImage.Save(path + "Panel\\background.jpg.new", ImageFormat.Jpeg);

                    picBorderInternalTop.BackgroundImage.Save(path + "PanelInternal\\t.jpg.new", ImageFormat.Jpeg);
                    picBorderInternalLeft.BackgroundImage.Save(path + "PanelInternal\\l.jpg.new", ImageFormat.Jpeg);
                    picBorderInternalRight.BackgroundImage.Save(path + "PanelInternal\\r.jpg.new", ImageFormat.Jpeg);
                    picBorderInternalBottom.BackgroundImage.Save(path + "PanelInternal\\b.jpg.new", ImageFormat.Jpeg);
                    picBorderInternalTopLeft.BackgroundImage.Save(path + "PanelInternal\\tl.jpg.new", ImageFormat.Jpeg);
                    picBorderInternalTopRight.BackgroundImage.Save(path + "PanelInternal\\tr.jpg.new", ImageFormat.Jpeg);
                    picBorderInternalBottomLeft.BackgroundImage.Save(path + "PanelInternal\\bl.jpg.new", ImageFormat.Jpeg);
                    picBorderInternalBottomRight.BackgroundImage.Save(path + "PanelInternal\\br.jpg.new", ImageFormat.Jpeg);
                    pnlInternal.BackgroundImage.Save(path + "PanelInternal\\background.jpg.new", ImageFormat.Jpeg);

                    // Save theme.dat
                    StreamWriter sw = File.CreateText(path + "theme.dat.new");
                    // theme.dat.new gets fifteen lines in the order LoadTheme reads them. Colors
                    // are written as R,G,B with alpha dropped, so a back color of 10,20,30 becomes
                    // "10,20,30". Spacing lines are T,L,R,B, such as "32,32,32,32".
                    sw.WriteLine(BackColor.R + "," + BackColor.G + "," + BackColor.B);
                    sw.WriteLine(lblFormText.BackColor.R + "," + lblFormText.BackColor.G + "," + lblFormText.BackColor.B);
                    sw.WriteLine(lblFormText.ForeColor.R + "," + lblFormText.ForeColor.G + "," + lblFormText.ForeColor.B);
                    sw.WriteLine(lblMainText.BackColor.R + "," + lblMainText.BackColor.G + "," + lblMainText.BackColor.B);
                    sw.WriteLine(lblMainText.ForeColor.R + "," + lblMainText.ForeColor.G + "," + lblMainText.ForeColor.B);
                    sw.WriteLine(lblInteriorText.BackColor.R + "," + lblInteriorText.BackColor.G + "," + lblInteriorText.BackColor.B);
                    sw.WriteLine(lblInteriorText.ForeColor.R + "," + lblInteriorText.ForeColor.G + "," + lblInteriorText.ForeColor.B);
                    sw.WriteLine(lblMainTitle.BackColor.R + "," + lblMainTitle.BackColor.G + "," + lblMainTitle.BackColor.B);
                    sw.WriteLine(lblMainTitle.ForeColor.R + "," + lblMainTitle.ForeColor.G + "," + lblMainTitle.ForeColor.B);
                    sw.WriteLine(lblInteriorTitle.BackColor.R + "," + lblInteriorTitle.BackColor.G + "," + lblInteriorTitle.BackColor.B);
                    sw.WriteLine(lblInteriorTitle.ForeColor.R + "," + lblInteriorTitle.ForeColor.G + "," + lblInteriorTitle.ForeColor.B);
                    sw.WriteLine(mainSpacingT + "," + mainSpacingL + "," + mainSpacingR + "," + mainSpacingB);
                    sw.WriteLine(interiorSpacingT + "," + interiorSpacingL + "," + interiorSpacingR + "," + interiorSpacingB);
                    sw.WriteLine(mainTitleHeight);
                    sw.WriteLine(interiorTitleHeight);
                    sw.Close();

                    // Release resources
                    picBorderTop.BackgroundImage.Dispose();
                    // Images are disposed and cleared before the old files are deleted. Images
                    // read with Image.FromFile keep their files open, so deleting files such as
                    // t.jpg would fail while LoadTheme's images still hold them.
                    picBorderLeft.BackgroundImage.Dispose();
                    picBorderRight.BackgroundImage.Dispose();
                    picBorderBottom.BackgroundImage.Dispose();
                    picBorderTopLeft.BackgroundImage.Dispose();
                    picBorderTopRight.BackgroundImage.Dispose();
                    picBorderBottomLeft.BackgroundImage.Dispose();
                    picBorderBottomRight.BackgroundImage.Dispose();
                    pnlMain.BackgroundImage.Dispose();

                    picBorderInternalTop.BackgroundImage.Dispose();
                    picBorderInternalLeft.BackgroundImage.Dispose();
                    picBorderInternalRight.BackgroundImage.Dispose();
                    picBorderInternalBottom.BackgroundImage.Dispose();
                    picBorderInternalTopLeft.BackgroundImage.Dispose();
                    picBorderInternalTopRight.BackgroundImage.Dispose();
                    picBorderInternalBottomLeft.BackgroundImage.Dispose();
                    picBorderInternalBottomRight.BackgroundImage.Dispose();
                    pnlInternal.BackgroundImage.Dispose();

                    // Dropping the references keeps the controls from drawing the disposed images.
                    picBorderTop.BackgroundImage = null;
                    picBorderLeft.BackgroundImage = null;
                    picBorderRight.BackgroundImage = null;
                    picBorderBottom.BackgroundImage = null;
                    picBorderTopLeft.BackgroundImage = null;
                    picBorderTopRight.BackgroundImage = null;
                    picBorderBottomLeft.BackgroundImage = null;
                    picBorderBottomRight.BackgroundImage = null;
                    pnlMain.BackgroundImage = null;

                    picBorderInternalTop.BackgroundImage = null;
                    picBorderInternalLeft.BackgroundImage = null;
                    picBorderInternalRight.BackgroundImage = null;
                    picBorderInternalBottom.BackgroundImage = null;
                    picBorderInternalTopLeft.BackgroundImage = null;
                    picBorderInternalTopRight.BackgroundImage = null;
                    picBorderInternalBottomLeft.BackgroundImage = null;
                    picBorderInternalBottomRight.BackgroundImage = null;
                    pnlInternal.BackgroundImage = null;
                    // Requests a collection so images no longer referenced, such as ones replaced
                    // by earlier clicks, can be freed before the deletions.
                    GC.Collect();

                    // Delete all old items
                    DeleteAllNonNew(path);

                    // Move all new items
                    RenameAllNew(path);

                    // Load theme
                    LoadTheme(path);
                }
                catch (Exception e)
                {
                    // Any exception from writing, deleting or renaming lands here and is shown
                    // with its message and stack trace.
                    MessageBox.Show("Error, could not save GUI.");
                    MessageBox.Show("Fail Reason: " + e.Message + "\n   " + e.StackTrace);
                    try
                    {
                        // On any failure the .new files of this save are removed, so a theme
                        // saved before keeps its files; a folder this save created is removed
                        // whole. Errors from this cleanup and from the reload are swallowed.
                        if (existed)
                            foreach (String file in Directory.GetFiles(path, "*.new", SearchOption.AllDirectories))
                                File.Delete(file);
                        else
                            Directory.Delete(path, true);

                        // Reloads whatever the folder now holds, which restores the images
                        // disposed above. When the folder was deleted this fails, and the error is
                        // swallowed.
                        LoadTheme(path);
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // Nothing is written unless all eighteen images are set.
                MessageBox.Show("Not all required images are defined");
            }
        }

        /// <summary>
        /// Walks the folder tree depth-first, visiting subfolders before files. It deletes every
        /// file whose name does not end in .new, ignoring case: t.jpg is deleted and t.jpg.new
        /// stays. Any folder whose path ends with icons, with or without a trailing backslash, is
        /// skipped along with everything below it. Other files in the tree outside such folders are
        /// deleted too, not only theme files.
        /// </summary>
        public void DeleteAllNonNew(String path)
        {
            if (path.ToLower().EndsWith("icons") || path.ToLower().EndsWith("icons\\"))
            {
                return;
            }

            String[] directories = Directory.GetDirectories(path);
            foreach (String directory in directories)
            {
                DeleteAllNonNew(directory);
            }

            String[] files = Directory.GetFiles(path);
            foreach (String file in files)
            {
                // Only the last four characters are compared. GetFiles returns full paths, so
                // every name is long enough for this Substring.
                if (!file.Substring(file.Length - 4, 4).ToLower().Equals(".new"))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Uses the same walk and the same icons exception, dropping the four-character .new suffix
        /// so b.jpg.new becomes b.jpg. It must run after DeleteAllNonNew, because File.Move throws
        /// when the target name already exists.
        /// </summary>
        public void RenameAllNew(String path)
        {
            if (path.ToLower().EndsWith("icons") || path.ToLower().EndsWith("icons\\"))
            {
                return;
            }

            String[] directories = Directory.GetDirectories(path);
            foreach (String directory in directories)
            {
                RenameAllNew(directory);
            }

            String[] files = Directory.GetFiles(path);
            foreach (String file in files)
            {
                if (file.Substring(file.Length - 4, 4).ToLower().Equals(".new"))
                {
                    // The new name is the path minus its last four characters, exactly the .new
                    // suffix matched above.
                    File.Move(file, file.Substring(0, file.Length - 4));
                }
            }
        }
    }
}
