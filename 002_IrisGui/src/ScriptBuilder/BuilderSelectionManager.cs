/*
 * Shows a modal pod selection dialog, reads its Pod value and then opens the matching builder
 * form. A value of 1 or 2 opens FrmScriptBuilder, 3 opens FrmScriptBuilderWheels, and any other
 * value opens nothing.
 */
using System.Threading;

namespace IrisGui.ScriptBuilder {
    static class BuilderSelectionManager {
        public static void RunSelection() {
            // A null parent makes the chosen builder open modelessly.
            RunSelection(null);
        }
        public static void RunSelection(System.Windows.Forms.Form parentForm) {
            int result=0;
            FrmPodSelection frm = new FrmPodSelection();
            frm.ShowDialog();
            result = frm.Pod;
            frm.Dispose();
            Thread.Sleep(10);
            if (result == 1 || result == 2) {
                FrmScriptBuilder sb = new FrmScriptBuilder(result);
                LoadForm(sb, parentForm);
            }
            else if (result == 3) {
                FrmScriptBuilderWheels sb = new FrmScriptBuilderWheels(result);
                LoadForm(sb, parentForm);
            }
        }

        /// <summary>
        /// With no parent the form opens modelessly and the call returns at once; with a parent it
        /// blocks as a modal dialog owned by that form.
        /// </summary>
        private static void LoadForm(System.Windows.Forms.Form formToLoad, System.Windows.Forms.Form parentForm) {
            if (parentForm == null)
                formToLoad.Show();
            else
                formToLoad.ShowDialog(parentForm);
        }
    }
}
