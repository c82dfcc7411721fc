namespace IrisGui.ThemeBuilder
{
    /// <summary>
    /// Asks for the name of the theme to save: the script builder's name dialog, titled for themes.
    /// </summary>
    public class FrmSaveAs : ScriptBuilder.RobixSaveAs
    {
        public string ThemeName
        {
            get { return Filename; }
        }

        public FrmSaveAs() : base("")
        {
            Text = "Save Theme As";
        }
    }
}
