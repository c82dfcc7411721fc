/*
 * Drives the arm script builder, the wheel script builder and their line and cell controls through
 * private handlers, then checks the generated code, the saved files and the controller log.
 * FrmScriptBuilder and FrmScriptBuilderWheels take a pod number. Click calls the handler named
 * after a button plus "_Click" while answering dialogs, and returns the messages shown; AddMacro
 * fills in the macro name before clicking add. Code joins the FormattedCode of every macro in the
 * builder's private list, and that text is what the tests compare. Scripts saved under the
 * parallax folder are deleted in finally blocks so that runs leave no files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IrisGui.ScriptBuilder;
using ParallaxControllerLibrary;
using Xunit;
using static IrisTests.TestSupport;

namespace IrisTests
{
    public class ScriptBuilderTests
    {
        public ScriptBuilderTests()
        {
            TestSupport.Start();
        }

        private static List<string> Click(Form form, string button, Func<Form, DialogResult> answer = null)
        {
            return Answering(() => Call(form, button + "_Click", null, EventArgs.Empty), answer);
        }

        private static List<string> AddMacro(Form form, string name)
        {
            Get<TextBox>(form, "txtMacroName").Text = name;
            return Click(form, "btnAddMacro");
        }

        private static string Code(FrmScriptBuilder builder)
        {
            // Each macro gives its own block, for example "macro wave\nendmacro\n".
            return string.Concat(Get<List<Macro>>(builder, "macros").Select(m => m.FormattedCode));
        }

        private static void Delete(string script)
        {
            File.Delete(Path.Combine(Folder, "parallax", script + ".script"));
        }

        [Fact]
        public void ArmBuilderBuildsSavesLoadsAndRunsAMacroAndTheSlidersFollow()
        {
            string code;
            try
            {
                using (FrmScriptBuilder builder = new FrmScriptBuilder(1))
                {
                    AddMacro(builder, "helper");
                    AddMacro(builder, "wave");
                    TrackBar slider1 = Get<TrackBar>(builder, "trkMotorPosition1");
                    // A move line lists all seven motors, so slider 1 at 700 gives "1 to 700" with
                    // the other six at 0.
                    slider1.Value = 700;
                    Click(builder, "btnAddMoveMotor");
                    Get<TextBox>(builder, "txtDeciseconds").Text = "5";
                    Click(builder, "btnWaitAdd");
                    // Motor 1 is chosen in the combo box before it is powered on; the custom code
                    // is added as typed, without a semicolon.
                    Get<ComboBox>(builder, "cmbMotors").SelectedItem = "1";
                    Click(builder, "btnMotorOn");
                    Get<TextBox>(builder, "txtCustomCode").Text = "move all to 0";
                    Click(builder, "btnAddCustomCode");
                    Get<ComboBox>(builder, "cmbCallMacro").SelectedItem = "helper";
                    Click(builder, "btnCallMacroAdd");
                    code = Code(builder);
                    Assert.Equal("macro helper\nendmacro\nmacro wave\nMove 1 to 700, 2 to 0, 3 to 0, 4 to 0, 5 to 0, 6 to 0, 7 to 0;\n" +
                        "Wait 5;\nPower 1 on;\nmove all to 0\ncall helper;\nendmacro\n", code);
                    Click(builder, "btnSave", d => Name(d, "armtest"));

                    // Slider 1 goes back to 0 and live preview is turned on, so the run can be
                    // seen to move the slider to 700.
                    slider1.Value = 0;
                    Get<CheckBox>(builder, "chkMotorLivePreview").Checked = true;
                    ScriptExecutorThreaded executor = Get<ScriptExecutorThreaded>(builder, "parallaxController");
                    string[] log = ParallaxTests.Logged(() =>
                    {
                        Assert.True(builder.RunMacro("wave"));
                        // Waits until the executor has freed pod 1 and the builder has cleared
                        // runningMacro, so the slider checks come after the run.
                        Assert.True(WaitFor(() => !executor.IsPodRunning(1) && Get<Macro>(builder, "runningMacro") == null, 15));
                    });
                    Assert.Contains("PSE channel 0 on", log);
                    Assert.Contains("ASP channel 0 ramp 10 to 1000", log);
                    Assert.Equal(700, slider1.Value);
                    Assert.Equal("700", Get<Label>(builder, "lblMotor1Pos").Text);
                }

                // The saved script is loaded into a pod 2 builder. It shows one message starting
                // "Not all lines of code were recognized", yet rebuilds the same code.
                using (FrmScriptBuilder loaded = new FrmScriptBuilder(2))
                {
                    List<string> messages = Click(loaded, "btnLoad", d => Name(d, "armtest"));
                    Assert.Single(messages);
                    Assert.StartsWith("Not all lines of code were recognized", messages[0]);
                    Assert.Equal(code, Code(loaded));
                }
            }
            finally
            {
                Delete("armtest");
            }
        }

        [Fact]
        public void ArmBuilderRejectsBadInputWithItsMessage()
        {
            using (FrmScriptBuilder builder = new FrmScriptBuilder(1))
            {
                // Spaces in a name, a name differing only in case, a zero wait, powering off with
                // no motor chosen, and adding to a series without a selected move are each refused
                // with one message, and none of them adds code.
                Assert.Equal(new[] { "Invalid: Macro names cannot contain spaces" }, AddMacro(builder, "two words"));
                Assert.Empty(AddMacro(builder, "wave"));
                Assert.Equal(new[] { "Invalid: Macro already exists" }, AddMacro(builder, "WAVE"));
                Get<TextBox>(builder, "txtDeciseconds").Text = "0";
                Assert.Equal(new[] { "Invalid: You must enter a number greater than 0" }, Click(builder, "btnWaitAdd"));
                Assert.Equal(new[] { "Invalid: No motor selected" }, Click(builder, "btnMotorOff"));
                Assert.Equal(new[] { "Invalid: Cannot add command to selected line of code. Ensure you have an existing motor move selected." },
                    Click(builder, "btnAddMoveMotorToSeries"));
                Assert.Equal("macro wave\nendmacro\n", Code(builder));
            }
        }

        [Fact]
        public void ArmBuilderAddsToTheMacroAndLineSelectedAfterADeleteOrALoad()
        {
            try
            {
                using (FrmScriptBuilder builder = new FrmScriptBuilder(1))
                {
                    Action<string> wait = text =>
                    {
                        Get<TextBox>(builder, "txtDeciseconds").Text = text;
                        Click(builder, "btnWaitAdd");
                    };
                    AddMacro(builder, "wave");
                    // The first wave macro is deleted, with the confirm dialog answered Yes, and a
                    // new wave is added, so the waits that follow must go to the new one.
                    Answering(() => Call(Get<List<Macro>>(builder, "macros")[0], "lblDelete_Click", null, EventArgs.Empty), d => DialogResult.Yes);
                    AddMacro(builder, "wave");
                    wait("1");
                    wait("2");
                    wait("3");
                    Macro wave = Get<List<Macro>>(builder, "macros")[0];
                    // The selected line is removed, and the next wait still goes to the end of the
                    // macro.
                    wave.CodeLines[1].Select();
                    wave.RemoveCodeLine(wave.CodeLines[1]);
                    wait("4");
                    Assert.Equal("macro wave\nWait 1;\nWait 3;\nWait 4;\nendmacro\n", Code(builder));

                    Click(builder, "btnSave", d => Name(d, "selecttest"));
                    Click(builder, "btnLoad", d => Name(d, "selecttest"));
                    // After loading, clicking the macro's panel selects it, so the next wait is
                    // added to the loaded macro.
                    Call(Get<List<Macro>>(builder, "macros")[0], "panel_Click", null, EventArgs.Empty);
                    wait("5");
                    Assert.Equal("macro wave\nWait 1;\nWait 3;\nWait 4;\nWait 5;\nendmacro\n", Code(builder));
                }
            }
            finally
            {
                Delete("selecttest");
            }
        }

        [Fact]
        public void RightClickOnAPositionOpensASliderThatChangesThatMove()
        {
            CodeLineMotorMove line = new CodeLineMotorMove(1, 100);
            line.AddMotorMove(2, 200);
            // Index 1 is the label for motor 2's position, 200.
            Label position = Get<List<CodeLineMotorMove.LabelMM>>(line, "labelMMs")[1].lbl;
            // A left button opens no slider; only the right button does.
            Call(line, "lblPosition_MouseDown", position, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Empty(Application.OpenForms.OfType<FrmSlider>());

            Call(line, "lblPosition_MouseDown", position, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            using (FrmSlider slider = Application.OpenForms.OfType<FrmSlider>().Single())
            {
                // The slider opens at the clicked move's value. Scrolling to -300 rewrites that
                // move in the line's code and in its label, and the slider is disposed afterwards.
                Assert.Equal(200, slider.TrkValue);
                Get<TrackBar>(slider, "trkValue").Value = -300;
                Call(slider, "trkValue_Scroll", null, EventArgs.Empty);
            }
            Assert.Equal("Move 1 to 100, 2 to -300;", line.FormattedCodeLine);
            Assert.Equal("-300", position.Text);
        }

        private static void ClickCell(WheelMovement cell, MouseButtons button)
        {
            Call(cell, "mainPanel_MouseClick", null, new MouseEventArgs(button, 1, 0, 0, 0));
        }

        [Fact]
        public void WheelsBuilderTurnsTheTimelineIntoCodeSavesLoadsKeepingOtherMacrosAndRuns()
        {
            // Each column waits 1. The first column lists both motors, and later columns list only
            // the motors that changed. The eight unchanged columns at the end merge into Wait 8.
            string expected = "macro drive\nMove 1 to 1400, 2 to 0;\nWait 1;\nMove 2 to -1400;\nWait 1;\nMove 1 to 0, 2 to 0;\nWait 8;\nendmacro\n";
            string file = Path.Combine(Folder, "parallax", "wheeltest.script");
            try
            {
                using (FrmScriptBuilderWheels wheels = new FrmScriptBuilderWheels(3))
                {
                    Assert.Equal(new[] { "A macro name must be defined." }, AddMacro(wheels, ""));
                    AddMacro(wheels, "drive");
                    Assert.Equal(new[] { "A macro with that name already exists." }, AddMacro(wheels, "Drive"));
                    Click(wheels, "btnAddColumns10");
                    MacroWheelMove drive = (MacroWheelMove)Get<ListBox>(wheels, "lstMacros").Items[0];
                    // One column exists at the start, so adding ten gives 11.
                    Assert.Equal(11, drive.WheelMovements.Count);
                    // A left click sets a cell to 1400 and a right click to -1400. Motor 1 goes to
                    // 1400 in column 0 and stays there in column 1, where motor 2 goes to -1400.
                    ClickCell(drive.WheelMovements[0][0], MouseButtons.Left);
                    ClickCell(drive.WheelMovements[1][0], MouseButtons.Left);
                    ClickCell(drive.WheelMovements[1][1], MouseButtons.Right);
                    // In delete mode, hovering over a cell of column 10 and clicking it removes
                    // that column. That leaves columns 0 to 9, and columns 2 to 9, all at 0, give
                    // the final Wait 8.
                    Get<CheckBox>(wheels, "chkDeleteMode").Checked = true;
                    Call(drive.WheelMovements[10][1], "mainPanel_MouseEnter", null, EventArgs.Empty);
                    ClickCell(drive.WheelMovements[10][1], MouseButtons.Left);
                    Assert.Equal(expected, Get<TextBox>(wheels, "txtCode").Text);
                    // The deleted cell no longer takes the wheel it had while hovered.
                    Get<MouseEventHandler>(typeof(Hooks.UserActivityMonitor.HookManager), "mouseWheel")?.Invoke(null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));

                    Click(wheels, "btnSave", d => Name(d, "wheeltest"));
                    // spin calls drive, which the wheel builder cannot edit, so the later load
                    // must report spin and keep it.
                    File.AppendAllText(file, "macro spin\ncall drive;\nendmacro\n");

                    // Pod 3 motors 1 and 2 are channels 7 and 8, and 1400 and -1400 scale to 1250
                    // and 250.
                    string[] log = ParallaxTests.Logged(() => Assert.True((bool)Call(wheels, "RunSelectedMacro")));
                    Assert.Contains("ASP channel 7 ramp 10 to 1250", log);
                    Assert.Contains("ASP channel 8 ramp 10 to 250", log);

                    // Loading over the edited macros shows and hands clicks to the loaded columns only.
                    wheels.Show();
                    // A second macro with ten added columns is the selected one when the load
                    // runs, so its cells must not stay visible in the editor.
                    AddMacro(wheels, "turn");
                    Get<ListBox>(wheels, "lstMacros").SelectedIndex = 1;
                    Click(wheels, "btnAddColumns10");
                    Click(wheels, "btnLoad", d => Name(d, "wheeltest"));
                    MacroWheelMove reloaded = (MacroWheelMove)Get<ListBox>(wheels, "lstMacros").Items[0];
                    Panel editor = Get<Panel>(wheels, "pnlEditor");
                    // Two cells per column of the loaded drive macro are visible, and the cell at
                    // (1,1) is the first cell of its first column.
                    Assert.Equal(2 * reloaded.WheelMovements.Count, editor.Controls.Cast<Control>().Count(c => c.Visible));
                    Assert.Same(reloaded.WheelMovements[0][0].Panel, editor.GetChildAtPoint(new System.Drawing.Point(1, 1), GetChildAtPointSkip.Invisible));
                }

                using (FrmScriptBuilderWheels loaded = new FrmScriptBuilderWheels(3))
                {
                    // A fresh builder loads the file with one message naming spin as not editable,
                    // then shows drive's code. On saving it writes spin back unchanged.
                    List<string> messages = Click(loaded, "btnLoad", d => Name(d, "wheeltest"));
                    Assert.Equal(new[] { "The following macros cannot be edited because they contain functionality not " +
                        "supported by the Wheel Script Builder: spin" }, messages);
                    Assert.Equal(expected, Get<TextBox>(loaded, "txtCode").Text);
                    Click(loaded, "btnSave", d => Name(d, "wheeltest"));
                    Assert.Contains("macro spin\ncall drive;\nendmacro\n", File.ReadAllText(file));
                }
            }
            finally
            {
                Delete("wheeltest");
            }
        }

        [Fact]
        public void WheelCellsStepFiftyANotchWithinTheLimitsAndADoubleClickUndoesTheClick()
        {
            // A left click jumps to 1400, and a double click takes that click back to 0.
            WheelMovement cell = new WheelMovement(null, 20);
            ClickCell(cell, MouseButtons.Left);
            Assert.Equal(1400, cell.Movement);
            Call(cell, "mainPanel_MouseDoubleClick", null, EventArgs.Empty);
            Assert.Equal(0, cell.Movement);

            // The wheel moves a cell only while the pointer is over it, 50 per notch: three up and
            // one down give +100, shown as "+100".
            Call(cell, "mainPanel_MouseEnter", null, EventArgs.Empty);
            MouseEventArgs up = new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120);
            MouseEventArgs down = new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120);
            for (int i = 0; i < 3; i++)
                Call(cell, "HookManager_MouseWheel", null, up);
            Call(cell, "HookManager_MouseWheel", null, down);
            Assert.Equal(100, cell.Movement);
            Assert.Equal("+100", Get<Label>(cell, "mainPanelLabel").Text);
            // Steps are held to ±1400: 1380 plus 50 stops at 1400, and -1390 minus 50 stops at
            // -1400.
            cell.Movement = 1380;
            Call(cell, "HookManager_MouseWheel", null, up);
            Assert.Equal(1400, cell.Movement);
            cell.Movement = -1390;
            Call(cell, "HookManager_MouseWheel", null, down);
            Assert.Equal(-1400, cell.Movement);

            // After the pointer leaves the label, the wheel no longer changes the value.
            Call(cell, "mainPanelLabel_MouseLeave", null, EventArgs.Empty);
            Call(cell, "HookManager_MouseWheel", null, up);
            Assert.Equal(-1400, cell.Movement);
        }
    }
}
