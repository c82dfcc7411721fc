/*
 * Holds the program's major, minor and build numbers, which ReadVersion fills from a text file
 * whose first non-blank line has the form major.minor.build. Any read or parse error falls back to
 * 4.2.1000 and shows a message box.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Forms;

namespace IrisGui
{
    static class Version
    {
        private static int major, minor, build;
        public static int Major
        {
            get { return major; }
        }
        public static int Minor
        {
            get { return minor; }
        }
        public static int Build
        {
            get { return build; }
        }

        /// <summary>
        /// Reads the given file to update the version
        /// </summary>
        /// <param name="path"></param>
        public static void ReadVersion(string path)
        {
            StreamReader sr = null;
            try
            {
                sr = File.OpenText(path);

                string line = sr.ReadLine();
                // Spaces are removed only from the first line, so "4. 3 .12" becomes "4.3.12". If
                // that leaves it empty, later lines are read until one is non-empty.
                line = line.Replace(" ", "");
                while (line == "")
                {
                    // At end of file ReadLine returns null, which ends the loop and makes Split
                    // throw, so control lands in the fallback.
                    line = sr.ReadLine();
                }
                sr.Close();

                string[] values = line.Split(new char[] { '.' });

                // A wrong part count returns without changing the stored numbers.
                if (values.Length != 3)
                {
                    //invalid format
                    return;
                }

                major = int.Parse(values[0]);
                minor = int.Parse(values[1]);
                build = int.Parse(values[2]);
            }
            catch
            {
                if (sr != null) sr.Close();
                major = 4;
                minor = 2;
                build = 1000;
                MessageBox.Show("Error reading version from " + path + ".  Defaulting to Iris 4.2 Build 1000...");
            }

        }
    }
}
