/*
 * Holds an application's title and path, set once in the constructor and read back through the two
 * getters.
 */
using System.Windows.Forms;

namespace IrisGui.WindowManager {
    class ApplicationInfo {
        string title;
        string path;

        public ApplicationInfo(string title, string path) {
            this.title = title;
            this.path = path;
        }

        public string GetTitle() {
            return title;
        }

        public string GetPath() {
            return path;
        }
    }
}
