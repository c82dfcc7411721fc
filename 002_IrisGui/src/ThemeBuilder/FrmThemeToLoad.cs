using System.IO;
using System.Linq;

namespace IrisGui.ThemeBuilder
{
    /// <summary>
    /// Lists the theme folders under the themes folder and returns the chosen theme's name, in
    /// the script builder's choice dialog.
    /// </summary>
    public class FrmThemeToLoad : ScriptBuilder.RobixLoad
    {
        public string Theme
        {
            get { return Scriptname; }
        }

        public FrmThemeToLoad() : base(Directory.GetDirectories(IrisGuiVariables.ThemesAbsolutePath).Select(Path.GetFileName))
        {
            Text = "Choose Theme";
        }
    }
}
