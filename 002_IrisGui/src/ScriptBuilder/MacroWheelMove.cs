using System.Collections.Generic;
using System.Windows.Forms;

namespace IrisGui.ScriptBuilder
{
    /////////////////////////////
    //MacroWheelMove
    /////////////////////////////
    class MacroWheelMove
    //Holds all the wheel movement information as a list of paired wheelMovements in a wheelMovements
    //This data structure is used by FrmScriptBuilderWheels
    //MacroWheelMove is just a helper class used in holding the paired MotorMoves and extra helper
    //functions, it doesn't actually do any of the code generation
    {
        /// <summary>
        /// Each entry is a pair of movements; Delete reads indexes 0 and 1, so every array must
        /// hold two.
        /// </summary>
        public List<WheelMovement[]> WheelMovements
        {
            get { return wheelMovements; }
        }
        public string MacroName { get; set; }
        List<WheelMovement[]> wheelMovements;
        FrmScriptBuilderWheels parentForm;

        //Constructor
        public MacroWheelMove(FrmScriptBuilderWheels parentForm, string macroName)
        {
            this.parentForm = parentForm;
            wheelMovements = new List<WheelMovement[]>();
            MacroName = macroName;
        }

        //Methods
        public void Update()
        //Update code textbox and timeline
        {
            parentForm.UpdateTxtMacroCode();
            parentForm.OrganizeTimeline();
        }
        /// <summary>
        /// Removes every pair containing the move, disposes both partners, then refreshes the
        /// parent form's code and timeline. Pairs are collected first because removing from the
        /// list inside its own foreach would throw.
        /// </summary>
        public void Delete(WheelMovement moveToDelete)
        {
            List<WheelMovement[]> pairsToBeDeleted = new List<WheelMovement[]>();
            foreach (WheelMovement[] pair in wheelMovements)
                if (pair[0] == moveToDelete || pair[1] == moveToDelete)
                    pairsToBeDeleted.Add(pair);
            foreach (WheelMovement[] pair in pairsToBeDeleted)
            {
                wheelMovements.Remove(pair);
                pair[0].Dispose();
                pair[1].Dispose();
            }
            Update();
        }
        public override string ToString()
        {
            return this.MacroName;
        }
    }
}
