/*
 * Holds the result of a spacing prompt: it bundles the dialog outcome with top, left, right and
 * bottom values, which are set at construction and exposed through read-only properties.
 */
using System.Windows.Forms;

namespace IrisGui.ThemeBuilder
{
    class PanelSpacingInput
    {
        private DialogResult result;
        private int top, bottom, left, right;

        public DialogResult Result
        {
            get { return result; }
        }

        public int Top
        {
            get { return top; }
        }

        public int Left
        {
            get { return left; }
        }

        public int Right
        {
            get { return right; }
        }

        public int Bottom
        {
            get { return bottom; }
        }

        /// <summary>
        /// Arguments are ordered top, left, right, bottom, unlike the field declaration order, so
        /// callers must follow this signature.
        /// </summary>
        public PanelSpacingInput(DialogResult result, int top, int left, int right, int bottom)
        {
            this.result = result;
            this.top = top;
            this.left = left;
            this.right = right;
            this.bottom = bottom;
        }
    }
}
