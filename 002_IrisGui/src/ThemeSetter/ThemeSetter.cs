/*
 * Shows a modal theme picker and, if the user confirms with OK, applies the chosen theme. Returns
 * whether a theme was applied.
 */
using System.Windows.Forms;

namespace IrisGui.ThemeSetter
{
	class ThemeSetter
	{
        public ThemeSetter()
        {
        }

        public bool LoadTheme(Form parent)
        {
            ThemeBuilder.FrmThemeToLoad frmThemeToLoad = new ThemeBuilder.FrmThemeToLoad();
            frmThemeToLoad.ShowDialog(parent);

            // ShowDialog blocks until the form closes, so this loop only waits if the result is
            // still None.
            while (frmThemeToLoad.DialogResult == DialogResult.None)
            {
                System.Threading.Thread.Sleep(10);
            }

            if (frmThemeToLoad.DialogResult == DialogResult.OK)
            {
                // Theme is read before Dispose; the form is disposed on both paths.
                IrisGuiVariables.SetTheme(frmThemeToLoad.Theme, true);
                frmThemeToLoad.Dispose();
                return true;
            }

            frmThemeToLoad.Dispose();
            return false;
        }
	}
}
