/*
 * Represents one "Power" script line that switches one or more motors to a single shared on or off
 * state. The constructor stores the first motor and builds the panel, and AddMotorMove appends
 * more motors, each drawn as a motor-number label and a state label on its own row.
 * FormattedCodeLine turns the motor list into script text such as "Power 1, 3 on;".
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IrisGui.ScriptBuilder
{
    class CodeLineOnOff : CodeLine
    {
        /// <summary>
        /// One state for every motor on the line; both the labels and the formatted text read it.
        /// </summary>
        public bool on;

        private string command;
        private List<int> motors;

        /// <summary>
        /// Creates a new power line for the given motor
        /// </summary>
        /// <param name="motor">the motor to switch</param>
        /// <param name="on">true to switch the motor on, false for off</param>
        public CodeLineOnOff(int motor, bool on)
        {
            this.command = "Power";
            this.motors = new List<int>();
            this.motors.Add(motor);

            this.on = on;

            // Runs after motors holds the first motor, because SetupPanel draws a row for each
            // listed motor.
            SetupPanel();
        }

        /// <summary>
        /// Adds another motor to this line
        /// </summary>
        /// <param name="motor"></param>
        public void AddMotorMove(int motor)
        {
            // The motor goes into the list before it is drawn, because AddMotorToGui derives the
            // new row's position from motors.Count.
            this.motors.Add(motor);
            AddMotorToGui(motor);
        }

        private void SetupPanel()
        {
            //call the parent method
            base.SetupPanel();

            //"Power"
            Label command = new Label();
            command.BackColor = IrisGuiVariables.InternalTextBackgroundColor;
            command.ForeColor = IrisGuiVariables.InternalTextForegroundColor;
            command.AutoSize = true;
            command.Text = this.command + " ";
            this.panel.Controls.Add(command);

            command.Top = 5;
            // Placed to the right of the delete button that base.SetupPanel creates, so that call
            // has to come first.
            command.Left = btnDelete.Left + btnDelete.Width + 10;

            foreach (int m in this.motors)
            {
                AddMotorToGui(m);
            }
        }

        /// <summary>
        /// Will add a new motor/state label to line's gui
        /// </summary>
        /// <param name="motor"></param>
        private void AddMotorToGui(int motor)
        {
            //"<motor>
            Label lblMotor = new Label();
            lblMotor.BackColor = IrisGuiVariables.InternalTextForegroundColor;
            lblMotor.ForeColor = IrisGuiVariables.InternalTextBackgroundColor;
            lblMotor.AutoSize = true;
            lblMotor.Text = motor + "";

            //<on/off>
            Label lblPos = new Label();
            lblPos.BackColor = IrisGuiVariables.InternalTextForegroundColor;
            lblPos.ForeColor = IrisGuiVariables.InternalTextBackgroundColor;
            lblPos.AutoSize = true;

            if (this.on)
                lblPos.Text = "on";
            else
                lblPos.Text = "off";

            //add to panel
            this.panel.Controls.Add(lblMotor);
            this.panel.Controls.Add(lblPos);


            lblMotor.Left = 90;
            lblPos.Left = lblMotor.Right + 10;
            // The row offset uses motors.Count - 1, which treats this motor as the last row: with
            // two motors and 13-pixel labels the top is 5 + 10 + 13 = 28.
            lblMotor.Top = lblPos.Top = 5 + 10 * (motors.Count - 1) + lblMotor.Height * (motors.Count - 1);


            // Grows the panel to end 5 pixels below the newest row, which is 46 in that example.
            this.panel.Height = lblMotor.Top + lblMotor.Height + 5;
        }

        /// <summary>
        /// Returns the formatted code line
        /// </summary>
        public override string FormattedCodeLine
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(this.command);

                for (int i = 0; i < this.motors.Count; i++)
                {
                    sb.Append(" " + this.motors[i]);

                    // Commas separate the motors, and the state with its semicolon follows only
                    // the last one, so a single motor 2 switched off gives "Power 2 off;".
                    if (i == this.motors.Count - 1)
                    {
                        if (this.on)
                            sb.Append(" on;");
                        else
                            sb.Append(" off;");
                    }
                    else
                        sb.Append(",");
                }

                return sb.ToString();
            }
        }
    }
}
