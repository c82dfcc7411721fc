/*
 * Shows and edits five plain-text configuration files in one tabbed form: startup programs, PT
 * action responses, CCP module names, CCP IP and port, and GUI window entries. The constructor
 * loads each file into its list box or text boxes, and one flag per file records whether that load
 * worked. Every edit handler changes the controls and then calls the matching Save method. Each
 * Save method rebuilds its whole file from the current control contents. A Save method writes
 * nothing when its file failed to load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ParallaxControllerLibrary;

namespace IrisGui.ConfigSettings
{
    public partial class FrmConfigProperties : Form
    {
        /// <summary>
        /// Set by the Load methods and checked by the Save methods. File.CreateText empties the
        /// target file, so saving after a failed load would replace the file with whatever the
        /// empty controls hold.
        /// </summary>
        bool loadSuccessStartupPrograms;
        bool loadSuccessPtInterface;
        bool loadSuccessCcpModules;
        bool loadSuccessCcpIpPort;
        bool loadSuccessGuiWindows;

        /// <summary>
        /// Last integer parsed from the Time Between Launches box, used to restore the box when the
        /// user types a value that does not parse.
        /// </summary>
        private int startupProgramsLastSuccessfulTimeBetweenValue;
        /// <summary>
        /// Last port number that parsed, used the same way for the CCP port box.
        /// </summary>
        private int ccpLastSuccessfulPortValue;

        /// <summary>
        /// Runs InitializeComponent first so the controls exist before the Load methods fill them.
        /// </summary>
        public FrmConfigProperties()
        {
            InitializeComponent();
            // These buttons stay disabled until the TextChanged and SelectedIndexChanged handlers
            // see enough input or a selection.
            btnStartupProgramsAddLine.Enabled = false;
            btnStartupProgramsRemoveLine.Enabled = false;
            btnPtInterfaceAdd.Enabled = false;
            btnPtInterfaceRemove.Enabled = false;
            btnCcpAdd.Enabled = false;
            btnCcpRemove.Enabled = false;
            LoadStartupPrograms();
            LoadPtInterface();
            LoadCcp();
            LoadGuiWindows();
        }
        private void LoadStartupPrograms()
        {
            loadSuccessStartupPrograms = true;
            StreamReader input = null;
            try
            {
                // The first three lines are fixed key=value settings and every later line is one
                // program entry. The file is read in that order.
                input = File.OpenText(IrisGuiVariables.GuiConfigAbsolutePath + "guiLaunch.dat");

                //Line 1: Time between programs
                string line = input.ReadLine();
                // Takes the text after the first '='. For example, "timeBetweenLaunches=500" gives
                // "500". A line with no '=' throws IndexOutOfRangeException, and a missing line
                // throws NullReferenceException. Both land in the catch block and mark the load as
                // failed.
                string timeBetweenVal = line.Split('=')[1];
                    // A non-numeric value fails here, which also fails the whole startup-programs
                    // load.
                    startupProgramsLastSuccessfulTimeBetweenValue = Int32.Parse(timeBetweenVal);
                //Line 2: window title
                line = input.ReadLine();
                string doneWindowTitle = line.Split('=')[1];

                //Line 3: Iris Bin Path
                line = input.ReadLine();
                string irisBinPath = line.Split('=')[1];

                //Remaining lines: program entries
                line = input.ReadLine();
                // ReadLine returns null at end of file, so an empty tail adds no entries.
                while (line != null)
                {
                    lstStartupProgramsLines.Items.Add(line);
                    line = input.ReadLine();
                }
                input.Close();
                // The text boxes are filled only after the whole file has been read. After a
                // failure they stay empty and the list may hold some entries.
                txtStartupProgramsBinPath.Text = irisBinPath;
                txtStartupProgramsTimeBetween.Text = timeBetweenVal;
                txtStartupProgramsWindowTitle.Text = doneWindowTitle;
            }
            catch (Exception x)
            {
                // The reader may be null if OpenText itself threw, so it is checked before Close.
                if (input != null) input.Close();
                loadSuccessStartupPrograms = false;
                MessageBox.Show("Error loading Startup Programs config file.  You will not be able to modify it. (Error: " + x.Message + ")");
            }
        }
        private void LoadPtInterface()
        {
            loadSuccessPtInterface = true;
            try
            {
                StreamReader input;
                // Reads this file from the application folder, not from GuiConfigAbsolutePath.
                // Each line goes into the list unchanged.
                input = File.OpenText(Application.StartupPath + "\\ptActionResponse.dat");

                string line = input.ReadLine();
                while (line != null)
                {
                    lstPtInterfaceLines.Items.Add(line);
                    line = input.ReadLine();
                }
                input.Close();
            }
            catch (Exception x)
            {
                loadSuccessPtInterface = false;
                MessageBox.Show("Error loading PT Action Response config file.  You will not be able to modify it. (Error: " + x.Message + ")");
            }
        }
        private void LoadCcp()
        {
            loadSuccessCcpModules = true;
            try
            {
                StreamReader input;
                input = File.OpenText(Application.StartupPath + "\\config\\ModuleInfo.dat");
                // The first line is read and thrown away. SaveCcpModules writes the module count
                // on that line, so only the lines after it are names.
                string line = input.ReadLine();
                line = input.ReadLine();
                while (line != null)
                {
                    lstCcpModules.Items.Add(line);
                    line = input.ReadLine();
                }
                input.Close();
            }
            catch (Exception x)
            {
                loadSuccessCcpModules = false;
                MessageBox.Show("Error loading CCP Modules config file.  You will not be able to modify it. (Error: " + x.Message + ")");
            }
            loadSuccessCcpIpPort = true;
            StreamReader ipPortInput = null;
            try
            {
                StreamReader input;
                // ipPortInput keeps a reference the catch block can close if parsing fails after
                // the file is opened.
                input = ipPortInput = File.OpenText(Application.StartupPath + "\\config\\config.dat");
                string line = input.ReadLine();
                // Strips the 4-character "IP: " prefix that SaveCcpIpPort writes. A line shorter
                // than 4 characters throws, and the load counts as failed.
                txtCcpIp.Text = line.Substring(4, line.Length - 4);
                line = input.ReadLine();
                // Strips the 6-character "PORT: " prefix. For example, "PORT: 8080" gives "8080",
                // which must then parse as an integer.
                txtCcpPort.Text = line.Substring(6, line.Length - 6);
                ccpLastSuccessfulPortValue = Int32.Parse(txtCcpPort.Text);
                input.Close();
            }
            catch (Exception x)
            {
                if (ipPortInput != null) ipPortInput.Close();
                loadSuccessCcpIpPort = false;
                MessageBox.Show("Error loading CCP IP/Port config file.  You will not be able to modify it. (Error: " + x.Message + ")");
            }
        }
        private void LoadGuiWindows()
        {
            loadSuccessGuiWindows = true;
            try
            {
                StreamReader input;
                // Each line is stored and shown as it is. The entries that btnGuiWindowsAdd_Click
                // adds have the form show;title;displayTitle;iconPath.
                input = File.OpenText(IrisGuiVariables.GuiConfigAbsolutePath + "guiProgramTitles.dat");

                string line = input.ReadLine();
                while (line != null)
                {
                    lstGuiWindowsList.Items.Add(line);
                    line = input.ReadLine();
                }
                input.Close();
            }
            catch (Exception x)
            {
                loadSuccessGuiWindows = false;
                MessageBox.Show("Error loading GUI Windows config file.  You will not be able to modify it. (Error: " + x.Message + ")");
            }
        }



        private void SaveStartupPrograms()
        {
            if (loadSuccessStartupPrograms)
            {
                StreamWriter writer;
                // Writes back the same three key=value lines that LoadStartupPrograms reads,
                // followed by the list entries in their displayed order. That order is what the Up
                // and Down buttons change.
                writer = File.CreateText(IrisGuiVariables.GuiConfigAbsolutePath + "guiLaunch.dat");
                writer.WriteLine("timeBetweenLaunches=" + txtStartupProgramsTimeBetween.Text);
                writer.WriteLine("titleOpenDone=" + txtStartupProgramsWindowTitle.Text);
                writer.WriteLine("relativeIrisBase=" + txtStartupProgramsBinPath.Text);
                foreach (string line in lstStartupProgramsLines.Items)
                {
                    writer.WriteLine(line);
                }
                writer.Close();
            }
        }
        private void SavePtInterface()
        {
            if (loadSuccessPtInterface)
            {
                StreamWriter writer;
                writer = File.CreateText(Application.StartupPath + "\\ptActionResponse.dat");
                foreach (string line in lstPtInterfaceLines.Items)
                {
                    writer.WriteLine(line);
                }
                writer.Close();
            }
        }
        private void SaveCcpModules()
        {
            if (loadSuccessCcpModules)
            {
                StreamWriter writer;
                writer = File.CreateText(Application.StartupPath + "\\config\\ModuleInfo.dat");
                // The count line comes first so the file matches what LoadCcp skips on its first
                // read.
                writer.WriteLine(lstCcpModules.Items.Count);
                foreach(string line in lstCcpModules.Items)
                {
                    writer.WriteLine(line);
                }
                writer.Close();
            }
        }
        private void SaveCcpIpPort()
        {
            // Also skipped when either box is empty, which leaves the previous file in place.
            if (loadSuccessCcpIpPort && !txtCcpIp.Text.Equals("") && !txtCcpPort.Text.Equals(""))
            {
                StreamWriter writer;
                writer = File.CreateText(Application.StartupPath + "\\config\\config.dat");
                // The "IP: " and "PORT: " prefixes must keep their exact lengths, because LoadCcp
                // strips them by fixed offsets.
                writer.WriteLine("IP: " + txtCcpIp.Text);
                writer.WriteLine("PORT: " + txtCcpPort.Text);
                writer.Close();
            }
        }
        private void SaveGuiWindows()
        {
            if (loadSuccessGuiWindows)
            {
                StreamWriter writer;
                writer = File.CreateText(IrisGuiVariables.GuiConfigAbsolutePath + "guiProgramTitles.dat");
                foreach (string line in lstGuiWindowsList.Items)
                {
                    writer.WriteLine(line);
                }
                writer.Close();
            }
        }



        /// <summary>
        /// Enables the remove and move buttons only while a startup entry is selected.
        /// </summary>
        private void lstStartupProgramsLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstStartupProgramsLines.SelectedItems.Count > 0)
            {
                btnStartupProgramsRemoveLine.Enabled = true;
                btnStartupProgramsLineUp.Enabled = true;
                btnStartupProgramsLineDown.Enabled = true;
            }
            else
            {
                btnStartupProgramsRemoveLine.Enabled = false;
                btnStartupProgramsLineUp.Enabled = false;
                btnStartupProgramsLineDown.Enabled = false;
            }
        }
        /// <summary>
        /// Add Line is enabled only when both the title and the path are non-empty.
        /// </summary>
        private void txtStartupProgramsNewLineTitle_TextChanged(object sender, EventArgs e)
        {
            if (txtStartupProgramsNewLinePath.Text.Length > 0 && txtStartupProgramsNewLineTitle.Text.Length > 0)
            {
                btnStartupProgramsAddLine.Enabled = true;
            }
            else
            {
                btnStartupProgramsAddLine.Enabled = false;
            }
        }
        /// <summary>
        /// Shares the same rule, so editing either box re-evaluates Add Line.
        /// </summary>
        private void txtStartupProgramsNewLinePath_TextChanged(object sender, EventArgs e)
        {
            txtStartupProgramsNewLineTitle_TextChanged(sender, e);
        }
        private void btnStartupProgramsRemoveLine_Click(object sender, EventArgs e)
        {
            // Selected items are copied first, because removing them from Items while enumerating
            // SelectedItems would change the collection being walked. Remove(item) removes the
            // first entry equal to the string, so with duplicate lines it is the earliest copy
            // that goes.
            List<string> selectedItems = new List<string>();
            foreach (string item in lstStartupProgramsLines.SelectedItems)
            {
                selectedItems.Add(item);
            }
            foreach (string item in selectedItems)
            {
                lstStartupProgramsLines.Items.Remove(item);
            }
            SaveStartupPrograms();
        }
        private void btnStartupProgramsAddLine_Click(object sender, EventArgs e)
        {
            if (txtStartupProgramsNewLinePath.Text.Length > 0 && txtStartupProgramsNewLineTitle.Text.Length > 0)
            {
                // Entries are stored as title;path. For example, title "Cam" and path
                // "bin\cam.exe" give "Cam;bin\cam.exe".
                lstStartupProgramsLines.Items.Add(txtStartupProgramsNewLineTitle.Text + ";" + txtStartupProgramsNewLinePath.Text);
                SaveStartupPrograms();
            }
        }
        private void btnStartupProgramsLineUp_Click(object sender, EventArgs e)
        {
            if (lstStartupProgramsLines.SelectedItems.Count > 0)
            {
                // SelectedItem and SelectedIndex refer to the first selected entry.
                string selectedItem = lstStartupProgramsLines.SelectedItem.ToString();
                int selectedIndex = lstStartupProgramsLines.SelectedIndex;
                // Index 0 cannot move up. The file is still re-saved below.
                if (selectedIndex != 0)
                {
                    // The item is removed and reinserted one slot higher, then reselected so
                    // repeated clicks keep moving the same entry. For example, index 3 moves to 2.
                    lstStartupProgramsLines.Items.RemoveAt(selectedIndex);
                    lstStartupProgramsLines.Items.Insert(selectedIndex - 1, selectedItem);
                    lstStartupProgramsLines.SelectedIndex = selectedIndex - 1;
                }
            }
            SaveStartupPrograms();
        }
        private void btnStartupProgramsLineDown_Click(object sender, EventArgs e)
        {
            if (lstStartupProgramsLines.SelectedItems.Count > 0)
            {
                string selectedItem = lstStartupProgramsLines.SelectedItem.ToString();
                int selectedIndex = lstStartupProgramsLines.SelectedIndex;
                // The last index cannot move down. With 5 entries, index 4 stays where it is.
                if (selectedIndex != lstStartupProgramsLines.Items.Count - 1)
                {
                    lstStartupProgramsLines.Items.RemoveAt(selectedIndex);
                    lstStartupProgramsLines.Items.Insert(selectedIndex + 1, selectedItem);
                    lstStartupProgramsLines.SelectedIndex = selectedIndex + 1;
                }
            }
            SaveStartupPrograms();
        }
        private void txtStartupProgramsTimeBetween_Leave(object sender, EventArgs e)
        {


            try
            {
                // The value is parsed before saving, so text that is not an integer is never
                // written to the file. The last good value is updated only after the save.
                int value = Int32.Parse(txtStartupProgramsTimeBetween.Text);
                SaveStartupPrograms();
                startupProgramsLastSuccessfulTimeBetweenValue = value;
            }
            catch 
            {
                MessageBox.Show("Error: Could not parse 'Time Between Launches' value (" + txtStartupProgramsTimeBetween.Text + ") to an Integer.  Save Failed.");
                // Restores the box to the last value that parsed, so a later save writes a number.
                txtStartupProgramsTimeBetween.Text = "" + startupProgramsLastSuccessfulTimeBetweenValue;
            }
        }
        private void txtStartupProgramsWindowTitle_Leave(object sender, EventArgs e)
        {
            SaveStartupPrograms();
        }
        private void txtStartupProgramsBinPath_Leave(object sender, EventArgs e)
        {
            SaveStartupPrograms();
        }
        /// <summary>
        /// Add is enabled only when both Message and To are non-empty. Type, Flags and Attachment
        /// are optional.
        /// </summary>
        private void txtPtInterfaceMessage_TextChanged(object sender, EventArgs e)
        {
            if (txtPtInterfaceMessage.Text.Length > 0 && txtPtInterfaceTo.Text.Length > 0)
            {
                btnPtInterfaceAdd.Enabled = true;
            }
            else
            {
                btnPtInterfaceAdd.Enabled = false;
            }
        }
        private void txtPtInterfaceTo_TextChanged(object sender, EventArgs e)
        {
            txtPtInterfaceMessage_TextChanged(sender, e);
        }
        private void lstPtInterfaceLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstPtInterfaceLines.SelectedItems.Count > 0)
            {
                btnPtInterfaceRemove.Enabled = true;
            }
            else
            {
                btnPtInterfaceRemove.Enabled = false;
            }
        }
        /// <summary>
        /// Copies the selection before removing, for the same reason as the startup list. This list
        /// allows several selected lines at once.
        /// </summary>
        private void btnPtInterfaceRemove_Click(object sender, EventArgs e)
        {
            List<string> selectedItems = new List<string>();
            foreach (string item in lstPtInterfaceLines.SelectedItems)
            {
                selectedItems.Add(item);
            }
            foreach (string item in selectedItems)
            {
                lstPtInterfaceLines.Items.Remove(item);
            }
            SavePtInterface();
        }
        private void btnPtInterfaceAdd_Click(object sender, EventArgs e)
        {
            string message = txtPtInterfaceMessage.Text;
            string to = txtPtInterfaceTo.Text;
            string type = txtPtInterfaceType.Text;
            string flags = txtPtInterfaceFlags.Text;
            string attachment = txtPtInterfaceAttachment.Text;

            if (message.Equals("") == false && to.Equals("") == false)
            {
                // Empty optional fields become a single space, so every one of the five
                // ';'-separated fields has text. For example, message "m" and to "t" with the rest
                // empty give "m;t; ; ; ".
                if (type.Equals(""))
                    type = " ";
                if (flags.Equals(""))
                    flags = " ";
                if (attachment.Equals(""))
                    attachment = " ";
            }
            lstPtInterfaceLines.Items.Add(message + ";" + to + ";" + type + ";" + flags + ";" + attachment);
            SavePtInterface();
        }
        





        /// <summary>
        /// Clearing the name box afterwards fires its TextChanged handler, which disables Add
        /// again.
        /// </summary>
        private void btnCcpAdd_Click(object sender, EventArgs e)
        {
            if (txtCcpNewModuleName.Text.Equals("") == false)
            {
                lstCcpModules.Items.Add(txtCcpNewModuleName.Text);
                txtCcpNewModuleName.Text = "";
                SaveCcpModules();
            }
        }
        private void btnCcpRemove_Click(object sender, EventArgs e) 
        {
            // Selection is copied before removal, because the multi-select list's SelectedItems
            // changes as items are removed.
            if (lstCcpModules.SelectedItems.Count > 0)
            {
                List<string> selItems = new List<string>();
                foreach (string s in lstCcpModules.SelectedItems)
                {
                    selItems.Add(s);
                }
                foreach (string s in selItems)
                {
                    lstCcpModules.Items.Remove(s);
                }
                SaveCcpModules();
            }
        }
        private void lstCcpModules_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstCcpModules.SelectedItems.Count > 0)
            {
                btnCcpRemove.Enabled = true;
            }
            else
            {
                btnCcpRemove.Enabled = false;
            }
        }
        /// <summary>
        /// Saving always writes the IP and the port together, so the port text is parsed before any
        /// save, even when only the IP box lost focus.
        /// </summary>
        private void txtCcpIp_Leave(object sender, EventArgs e)
        {
            try
            {
                Int32.Parse(txtCcpPort.Text);
                SaveCcpIpPort();
                // Parses the port again after the save to record it as the new value to fall back
                // on.
                ccpLastSuccessfulPortValue = Int32.Parse(txtCcpPort.Text);
            }
            catch
            {
                txtCcpPort.Text = "" + ccpLastSuccessfulPortValue;
                MessageBox.Show("Invalid Port Number");
            }
        }
        private void txtCcpPort_Leave(object sender, EventArgs e)
        {
            try
            {
                Int32.Parse(txtCcpPort.Text);
                SaveCcpIpPort();
                ccpLastSuccessfulPortValue = Int32.Parse(txtCcpPort.Text);
            }
            catch
            {
                txtCcpPort.Text = "" + ccpLastSuccessfulPortValue;
                MessageBox.Show("Invalid Port Number");
            }
        }
        /// <summary>
        /// Add Module is enabled only while the name box has text.
        /// </summary>
        private void txtCcpNewModuleName_TextChanged(object sender, EventArgs e)
        {
            if (txtCcpNewModuleName.Text.Equals(""))
            {
                btnCcpAdd.Enabled = false;
            }
            else
            {
                btnCcpAdd.Enabled = true;
            }
        }
        private void btnGuiWindowsAdd_Click(object sender, EventArgs e)
        {
            // Joins the show/hide choice, form title, display title and icon path with ';'. Empty
            // boxes give empty fields. For example, "Show;Main;;icon.ico".
            lstGuiWindowsList.Items.Add(cmbGuiWindowsShow.Text + ";" + 
                                        txtGuiWindowsTitle.Text + ";" +
                                        txtGuiWindowsDisplayTitle.Text + ";" +
                                        txtGuiWindowsIconPath.Text);
            SaveGuiWindows();
        }
        private void btnGuiWindowsRemove_Click(object sender, EventArgs e)
        {
            // Removes the one selected entry and then rewrites the whole file.
            lstGuiWindowsList.Items.Remove(lstGuiWindowsList.SelectedItem);
            SaveGuiWindows();
        }
    }
}
