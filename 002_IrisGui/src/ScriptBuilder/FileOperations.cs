/*
 * Reads and writes script files made of macros. Save joins the main code and each macro's
 * FormattedCode between textXmlBegin and textXmlEnd, asks before overwriting, and reports the
 * outcome as a DialogResult. Load scans the lines for a "macro name" header, then passes each
 * following line to a parser for call, move, power and wait commands until an "endmacro" line.
 * Lines the parser cannot read are kept as custom commands. Lines outside any macro, including the
 * main code that Save writes, are not returned by Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using IrisGui;

namespace IrisGui.ScriptBuilder
{
    static class FileOperations
    {
        /// <summary>
        /// Written as the first and last lines of every saved file. Load does not look for them.
        /// </summary>
        static string textXmlBegin = "";
        static string textXmlEnd = "";

        //File Output
        public static DialogResult Save(string mainCode, Macro[] macros, string filepath, bool promptOverwrite)
        {
            //Get final output text using a string builder to keep track of it
            StringBuilder sb = new StringBuilder();
            // Every part, including each macro, is followed by its own Environment.NewLine.
            sb.Append(textXmlBegin + Environment.NewLine);
            sb.Append(mainCode + Environment.NewLine);
            foreach (Macro m in macros)
                sb.Append(m.FormattedCode + Environment.NewLine);
            sb.Append(textXmlEnd + Environment.NewLine);

            // The file is written at filepath itself, and its folder is created when missing.
            string parallaxPath = filepath;
            try
            {
                // Results: Retry when the user declines to overwrite, OK once the file is written,
                // Abort on any exception.
                if (File.Exists(parallaxPath))
                    if (promptOverwrite)
                    {
                        DialogResult dr = MessageBox.Show("Overwrite Existing File?", "Overwrite?", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.No)
                            return DialogResult.Retry;
                    }
                if (File.Exists(parallaxPath))
                    File.Delete(parallaxPath);
                // For a bare file name, GetDirectoryName gives an empty string and CreateDirectory
                // throws, so the save ends as Abort.
                string dir = Path.GetDirectoryName(filepath);
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                File.WriteAllText(parallaxPath, sb.ToString());
                return DialogResult.OK;
            }
            catch
            {
                return DialogResult.Abort;
            }
        }

        //File Input
        public static Macro[] Load( string filepath, bool alertIfCustoms )
        {
            List<Macro> macros = new List<Macro>();

            try
            {
                StreamReader inFile = File.OpenText(filepath);
                string line;
                Macro currentMacro = null;
                bool customCodeFound = false;
                // currentMacro being null means the reader is outside any macro and is looking for
                // a header.
                line = inFile.ReadLine();
                while (line!=null)
                {
                    if (currentMacro == null)//If you're not currently filling a macro, look for beginning of next macro
                    {
                        // Lines outside a macro that are not headers are dropped.
                        Macro newMacro = CreateMacroFromText(line);
                        if (newMacro != null)
                            currentMacro = newMacro;
                    }
                    else //You're currently filling a macro
                    {
                        // All semicolons and spaces are removed and case is ignored, so "End
                        // Macro;" and "endmacro" both close the macro.
                        string tempLine = line;
                        tempLine = tempLine.Replace(";", "");
                        tempLine = tempLine.Replace(" ", "");
                        if (tempLine.ToLower() == "endmacro") //Close macro and put it in macros for output
                        {
                            macros.Add(currentMacro);
                            currentMacro = null;
                        }
                        else//You're not finding the end of this macro! Add the current line to this macro
                        {
                            // A macro with no closing line before the end of the file is never
                            // added to the result.
                            bool understood = AddCodeLineFromText(line, currentMacro);
                            if (understood == false)
                                customCodeFound = true;
                        }
                    }
                    line = inFile.ReadLine();
                }
                inFile.Close();
                if (alertIfCustoms)
                    if (customCodeFound == true)
                        MessageBox.Show("Not all lines of code were recognized as valid.  "
                            + "The code either contains an error or functionality that this"
                            + " Script Builder does not yet support is utilized. Please review "
                            + "all lines of code that start with \"[Custom]\" for errors.");

                return macros.ToArray();
            }
            catch
            {
                // On any failure the user sees a message and gets an empty array. Macros parsed
                // before the error are discarded.
                MessageBox.Show("Error reading " + filepath);
                return new Macro[]{};
            }
        }

        //File Input Helper Methods
        private static Macro CreateMacroFromText(string code)
        {
            // A header must start with "macro " in any case and leave exactly one word once
            // semicolons are removed. "Macro Forward;" yields a macro named "forward", because the
            // name is lowercased. "macro a b" yields null.
            code = code.ToLower();
            if (code.Length < 6 || code.Substring(0, 6) != "macro ")
                return null;
            code = code.Replace(";", "");
            code = code.Replace("macro ", "");

            string[] words = code.Split(' ');
            List<string> splits = new List<string>();
            foreach (string split in words)
                if (split != "")
                    splits.Add(split);

            if (splits.Count != 1)
                return null;
            
            return new Macro(splits[0]);
        }
        private static bool AddCodeLineFromText(string code, Macro parentMacro)
        {
            bool understood = false;
            // Dispatch uses the keyword and its trailing space, ignoring case. The length test
            // means at least one character must follow the keyword.
            if (code.Length > 5 && code.Substring(0, 5).ToLower() == "call ")
                understood = AddCodeLineCallMacro(code, parentMacro);
            else if (code.Length > 5 && code.Substring(0, 5).ToLower() == "move ")
                understood = AddCodeLineMotorMove(code, parentMacro);
            else if (code.Length > 6 && code.Substring(0, 6).ToLower() == "power ")
                understood = AddCodeLineOnOff(code, parentMacro);
            else if (code.Length > 5 && code.Substring(0, 5).ToLower() == "wait ")
                understood = AddCodeLineWait(code, parentMacro);

            // The custom line keeps the original text apart from its semicolons.
            if (understood == false)//You didn't understand the line, so make it a "custom" line
            {
                AddCodeLineCustom(code, parentMacro);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The called macro name keeps its case, but every space is removed, so "call Turn Left;"
        /// calls "TurnLeft".
        /// </summary>
        private static bool AddCodeLineCallMacro(string code, Macro parentMacro)
        {
            code = code.Replace(";", "");
            if (code.Substring(0, 5).ToLower() != "call ")
                return false;
            code = code.Substring(5, code.Length - 5).Replace(" ", "");
            parentMacro.AddCommandCallMacro(code);
            return true;
        }
        private static bool AddCodeLineMotorMove(string code, Macro parentMacro)
        {
            //Verify that you have a move command
            code = code.ToLower();
            if (code.Substring(0, 4) != "move")
                return false;
            code = code.Replace(";", "");
            code = code.Replace("move ", "");

            List<int> motorIds = new List<int>();
            List<int> motorMoveAmounts = new List<int>();
            
            // Each comma-separated part must read "id to pos", with id 1..7 and pos -1400..1400.
            // Invalid parts are skipped silently, and the line still counts as understood if one
            // part is valid. For example, "move 1 to 100, 9 to 5" keeps only motor 1.
            string[] motorMoveSets = code.Split(',');
            foreach (string motorMoveSet in motorMoveSets)
            {
                //Split the string from "motorId to movePos" into "motorId" "to" "movePos"
                string[] motorMoveParts = motorMoveSet.Split(' ');
                List<string> tempList = new List<string>();
                //Remove any white spaces from motorMoveParts
                foreach (string motorMovePart in motorMoveParts)
                    if (motorMovePart != "")
                        tempList.Add(motorMovePart);
                motorMoveParts = tempList.ToArray();
                // A part is accepted only as exactly three tokens: integer, "to", integer. Extra
                // spaces between them are already filtered out.
                if (motorMoveParts.Count() == 3 && 
                    IsInt32(motorMoveParts[0])&& motorMoveParts[1].ToLower() == "to" &&
                    IsInt32(motorMoveParts[2]))
                {
                    //Verify that the motor id and move position are valid integers
                    int motorId = int.Parse(motorMoveParts[0]);
                    int movePos = int.Parse(motorMoveParts[2]);
                    if (motorId > 0 && motorId < 8 && movePos >= -1400 && movePos <= 1400)
                    {
                        motorIds.Add(motorId);
                        motorMoveAmounts.Add(movePos);
                    }
                }
            }

            // Ids and amounts are added together, so the counts always match. All valid pairs
            // become a single command.
            if (motorIds.Count > 0 && motorIds.Count == motorMoveAmounts.Count)
            {
                parentMacro.AddCommandMotorMoves(motorIds.ToArray(), motorMoveAmounts.ToArray());
                return true;
            }
            return false;
        }
        private static bool AddCodeLineOnOff(string code, Macro parentMacro)
        {
            //Verify that we're looking at an OnOff command
            code = code.ToLower();
            if (code.Substring(0,5) != "power")
                return false;
            code = code.Replace(";", "");
            code = code.Replace("power ", "");
            bool powerState;
            // Any "on" anywhere in the remainder sets the state to on. Trace "power 3, 5 off;": it
            // becomes "3, 5 off", no "on" is found so the state is off, removing "off" leaves "3,
            // 5 ", and motors 3 and 5 are switched off.
            if (code.Contains("on"))
                powerState = true;
            else
                powerState = false;
            code = code.Replace("on", "");
            code = code.Replace("off", "");

            string[] motorIdsStrs = code.Split(',');
            int numMOnOff = 0;
            foreach (string motorIdStr in motorIdsStrs)
            {
                string[] motorIdParts = motorIdStr.Split(' ');
                List<string> tempList = new List<string>();
                //Remove any white spaces from motorMoveParts
                foreach (string motorIdPart in motorIdParts)
                    if (motorIdPart != "")
                        tempList.Add(motorIdPart);
                motorIdParts = tempList.ToArray();
                // Each comma part must be one integer from 1 to 7. Unlike move, each valid id adds
                // its own command.
                if (motorIdParts.Count() == 1 && IsInt32(motorIdParts[0]))
                {
                    int motorId = int.Parse(motorIdParts[0]);
                    if (motorId > 0 && motorId < 8)
                    {
                        parentMacro.AddCommandOnOff(motorId, powerState);
                        numMOnOff++;
                    }
                }
            }
            if (numMOnOff > 0)
                return true;
            return false;
        }
        private static bool AddCodeLineWait(string code, Macro parentMacro)
        {
            //Verify that we're looking at a Wait command
            code = code.ToLower();
            if (code.Substring(0,4) != "wait")
                return false;
            code = code.Replace(";", "");
            code = code.Replace("wait ", "");
            // All spaces are removed before parsing, so "wait 1 000" waits 1000. Zero, negative
            // and non-numeric values are rejected.
            code = code.Replace(" ", "");

            //Verify that time is an integer
            if (IsInt32(code) && int.Parse(code) > 0)
            {
                parentMacro.AddCommandWait(int.Parse(code));
                return true;
            }
            return false;
        }
        /// <summary>
        /// A line made only of semicolons adds nothing. The dispatcher still returns false for it,
        /// so Load flags it as custom code.
        /// </summary>
        private static bool AddCodeLineCustom(string code, Macro parentMacro)
        {
            code = code.Replace(";", "");
            if (code.Length > 0)
            {
                parentMacro.AddCommandCustom(code);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Null, empty, non-numeric and out-of-range strings all make int.Parse throw, so they
        /// return false.
        /// </summary>
        private static bool IsInt32(string str)
        {
            try
            {
                int test = int.Parse(str);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
