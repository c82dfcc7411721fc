/*
 * Represents a script line that moves one or more motors to target positions and shows it as a row
 * of labels. The constructor records a first move and builds the panel. AddMotorMove and
 * SetMotorPosition later append or edit moves, and each added move gets its own motor, "to" and
 * position labels. Each position label is tied back to its move through labelMMs, so a right-click
 * on it opens a slider form for that move. FormattedCodeLine and MotorPositions read the same move
 * list in insertion order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IrisGui.ScriptBuilder
{
    class CodeLineMotorMove : CodeLine
    {
        /// <summary>
        /// One motor's target; posLabel holds the label that shows position, so later edits can
        /// update the display.
        /// </summary>
        public class MotorMove
        {
            public int motor;
            public int position;
            public Label posLabel;
        }

        /// <summary>
        /// Pairs a position label with its move; the right-click handler finds the move by matching
        /// the clicked label by reference, and the whole pair is handed to FrmSlider.
        /// </summary>
        public class LabelMM
        {
            public Label lbl;
            public MotorMove mm;
        }

        private string command;
        private List<MotorMove> motorMoves;

        /// <summary>
        /// Builds a new list of [motor, position] pairs on each read, in move order, so changing
        /// the returned arrays does not alter the moves.
        /// </summary>
        public List<int[]> MotorPositions
        {
            get
            {
                List<int[]> posList = new List<int[]>();
                foreach (MotorMove m in motorMoves)
                    posList.Add(new int[] { m.motor, m.position });
                return posList;
            }
        }


        // e.g. "Move 3 to 500, 4 to -800;"
        public override string FormattedCodeLine
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(command);
                // A comma separates moves and only the last one gets the semicolon; a single move
                // (2, 100) gives "Move 2 to 100;".
                for (int i = 0; i < motorMoves.Count; i++)
                {
                    MotorMove mm = motorMoves.ElementAt(i);
                    sb.Append(" " + mm.motor + " to " + mm.position);
                    if (i == motorMoves.Count - 1)
                        sb.Append(";");
                    else
                        sb.Append(",");
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Gains one entry for every move drawn, letting the right-click handler map a position
        /// label back to its move.
        /// </summary>
        private List<LabelMM> labelMMs = new List<LabelMM>();

        public CodeLineMotorMove(int motor, int position)
        {
            command = "Move";
            motorMoves = new List<MotorMove>();

            MotorMove mm = new MotorMove();
            mm.motor = motor;
            mm.position = position;
            motorMoves.Add(mm);

            // The panel is built only after the first move is in the list, because the label
            // layout reads motorMoves.Count.
            SetupPanel();
        }

        // Change position of existing motor move or add motor move
        public void SetMotorPosition(int motor, int position)
        {
            // A throwaway move with motor -1 marks "not found". If several moves share the motor
            // number, the last one in the list is edited. For example, with moves for motors 3 and
            // 4, SetMotorPosition(4, 200) updates motor 4's position and label, while
            // SetMotorPosition(5, 200) appends a new move.
            MotorMove moveToEdit = new MotorMove();
            moveToEdit.motor = -1;
            foreach (MotorMove m in motorMoves)
                if (m.motor == motor)
                    moveToEdit = m;
            if (moveToEdit.motor == -1)
            {
                AddMotorMove(motor, position);
                return;
            }
            moveToEdit.position = position;
            moveToEdit.posLabel.Text = "" + position;
        }

        public void AddMotorMove(int motor, int position)
        {
            MotorMove mm = new MotorMove();
            mm.motor = motor;
            mm.position = position;
            // The move joins the list before its labels are drawn, so the layout's
            // motorMoves.Count places it in the next column.
            motorMoves.Add(mm);
            mm.posLabel = AddMotorMoveToGui(mm);
        }

        private void SetupPanel()
        {

            // Runs the base setup before labels are added to panel and placed relative to
            // btnDelete.
            base.SetupPanel();


            Label lblMove = new Label();
            lblMove.BackColor = IrisGuiVariables.InternalTextBackgroundColor;
            lblMove.ForeColor = IrisGuiVariables.InternalTextForegroundColor;
            lblMove.AutoSize = true;
            lblMove.Text = command + " ";
            panel.Controls.Add(lblMove);
            lblMove.Top = 5;
            lblMove.Left = btnDelete.Left + btnDelete.Width + 10;

            for (int i = 0; i < motorMoves.Count; i++)
            {
                // Stores each move's position label so that later position edits can update the
                // text shown.
                Label lblPosition = AddMotorMoveToGui(motorMoves[i]);
                MotorMove temp = motorMoves[i];
                temp.posLabel = lblPosition;
                motorMoves[i] = temp;
            }
        }

        private Label AddMotorMoveToGui(MotorMove mm)
        {
            Label lblMotor = new Label();
            lblMotor.BackColor = IrisGuiVariables.InternalTextForegroundColor;
            lblMotor.ForeColor = IrisGuiVariables.InternalTextBackgroundColor;
            lblMotor.AutoSize = true;
            lblMotor.Text = "" + mm.motor;

            Label lblTo = new Label();
            lblTo.BackColor = IrisGuiVariables.InternalTextBackgroundColor;
            lblTo.ForeColor = IrisGuiVariables.InternalTextForegroundColor;
            lblTo.AutoSize = true;
            lblTo.Text = "to";

            Label lblPosition = new Label();
            lblPosition.BackColor = IrisGuiVariables.InternalTextForegroundColor;
            lblPosition.ForeColor = IrisGuiVariables.InternalTextBackgroundColor;
            lblPosition.AutoSize = true;
            lblPosition.Text = "" + mm.position;
            lblPosition.MouseDown += new MouseEventHandler(lblPosition_MouseDown);

            LabelMM lmm = new LabelMM();
            lmm.lbl = lblPosition;
            lmm.mm = mm;

            labelMMs.Add(lmm);

            panel.Controls.Add(lblMotor);
            panel.Controls.Add(lblPosition);
            panel.Controls.Add(lblTo);
            // Columns are spaced by 90 pixels plus one label height per earlier move: with two
            // moves and label height h, the second motor label starts at 180 + h.
            lblMotor.Left = 90 + 90 * (motorMoves.Count - 1) + (lblMotor.Height * (motorMoves.Count - 1));
            lblTo.Left = lblMotor.Right + 10;
            lblPosition.Left = lblTo.Right + 10;
            lblMotor.Top = lblTo.Top = lblPosition.Top = 5;
            // Resizes the panel to one row, with 5 pixels of padding above and below the label
            // height.
            panel.Height = lblMotor.Top + lblMotor.Height + 5;

            return lblPosition;
        }

        void lblPosition_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click acts; the empty LabelMM with a null label marks that no
            // registered label matched the sender.
            if (e.Button == MouseButtons.Right)
            {
                LabelMM lmm = new LabelMM();
                lmm.lbl = null;
                foreach (LabelMM lm in labelMMs)
                {
                    if (lm.lbl == sender)
                    {
                        lmm = lm;
                        break;
                    }
                }
                if (lmm.lbl != null)
                {
                    FrmSlider frmSlider = new FrmSlider(lmm);
                    // The slider starts at the move's current position and opens at the cursor
                    // location.
                    frmSlider.TrkValue = lmm.mm.position;
                    frmSlider.Show();
                    frmSlider.Left = Cursor.Position.X;
                    frmSlider.Top = Cursor.Position.Y;
                }
            }
        }
    }
}
