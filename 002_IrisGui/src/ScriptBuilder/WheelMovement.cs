/*
 * Shows one wheel-movement cell of a macro as a bordered square whose colour and label show a
 * value held between -1400 and 1400. Clicks toggle the value between zero and a full step. A
 * global wheel hook adjusts it in steps of 50 while the pointer is over the label. A double click
 * restores the value from before the last click. After a click or wheel change the owning
 * MacroWheelMove is told to update, and in delete mode a click asks it to delete this cell
 * instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ParallaxControllerLibrary;

namespace IrisGui.ScriptBuilder {
	internal class WheelMovement {
        /// <summary>
        /// Shared by every cell: while true, the next click on any cell is swallowed, and moving
        /// the pointer over any cell sets it to lastMovement.
        /// </summary>
        private static bool doubleClickEnabled = false;
        /// <summary>
        /// Value captured by the double click that set doubleClickEnabled; being static, it carries
        /// across cells.
        /// </summary>
        private static int lastMovement;

        private Panel mainPanel;
        private Label mainPanelLabel;

        /// <summary>
        /// Value from before the latest click, which a double click puts back.
        /// </summary>
        private int undoMovement;

        private MacroWheelMove parentMacro;
        /// <summary>
        /// True only between MouseEnter and MouseLeave on the label.
        /// </summary>
        private bool focus = false;

        public Panel Panel {
            get {
                return mainPanel;
            }
        }

        public int Movement { get; set; }

        public bool DeleteMode { get; set; }

        public WheelMovement(MacroWheelMove parentMacro, int size) {
            this.parentMacro = parentMacro;

			this.mainPanel = new System.Windows.Forms.Panel();
            
            this.mainPanel.Width = size;
            this.mainPanel.Height = size;
            this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.mainPanelLabel = new System.Windows.Forms.Label();
            this.mainPanelLabel.AutoSize = false;
            this.mainPanelLabel.Width = size;
            this.mainPanelLabel.Height = size;
            this.mainPanelLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.mainPanelLabel.Text = " ";
            this.mainPanel.Controls.Add(this.mainPanelLabel);
            this.mainPanelLabel.Left = 0;
            this.mainPanelLabel.Top = 0;

            this.mainPanelLabel.Font = new Font(FontFamily.GenericSansSerif, 6.3f, FontStyle.Regular);
            
            this.mainPanel.BackColor = Color.Gray;
            Movement = 0;
            
            this.mainPanel.Resize += new System.EventHandler(this.mainPanel_Resize);
            // Handlers go on the label, which is placed at the origin with the panel's size and so
            // takes the mouse events.
            this.mainPanelLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mainPanel_MouseClick);
            this.mainPanelLabel.MouseDoubleClick += new MouseEventHandler(this.mainPanel_MouseDoubleClick);
            this.mainPanelLabel.MouseEnter += new System.EventHandler(this.mainPanel_MouseEnter);
            this.mainPanelLabel.MouseLeave += new System.EventHandler(this.mainPanelLabel_MouseLeave);
            this.mainPanelLabel.MouseMove += new MouseEventHandler(this.mainPanelLabel_MouseMove);
		}

        /// <summary>
        /// Runs for any wheel turn while subscribed, and any turn ends the double-click state. Each
        /// notch moves the value 50 in the wheel's direction, then it is clamped; e.g. 1400 turned
        /// up gives 1450, clamped to 1400.
        /// </summary>
        private void HookManager_MouseWheel(object sender, MouseEventArgs e) {
            doubleClickEnabled = false;

            if (focus) {
                if (e.Delta < 0) {
                    Movement -= 50;
                } else {
                    Movement += 50;
                }

                if (Movement < -1400) {
                    Movement = -1400;
                } else if (Movement > 1400) {
                    Movement = 1400;
                }

                UpdateImage();
                if (parentMacro != null) {
                    parentMacro.Update();
                }
            }
        }

        private void mainPanelLabel_MouseMove(object sender, MouseEventArgs e) {
            // Holds this cell at the shared lastMovement while the double-click state lasts.
            if (doubleClickEnabled && this.Movement != lastMovement) {
                Movement = lastMovement;
                UpdateImage();
            }
        }

        private void mainPanelLabel_MouseLeave(object sender, EventArgs e) {
            // Undoes the attach made in MouseEnter, so the static hook calls this handler only
            // while the cell is hovered.
            Hooks.UserActivityMonitor.HookManager.MouseWheel -= HookManager_MouseWheel;
            focus = false;
        }

        private void mainPanel_MouseEnter(object sender, EventArgs e) {
            Hooks.UserActivityMonitor.HookManager.MouseWheel += HookManager_MouseWheel;
            focus = true;
        }

        private void mainPanel_MouseDoubleClick(object sender, EventArgs e) {
            // The first click of the pair has already toggled the value, so restoring undoMovement
            // cancels it. A double click while the state is on turns the state off instead.
            Movement = undoMovement;
            UpdateImage();

            if (doubleClickEnabled) {
                doubleClickEnabled = false;
            } else {
                lastMovement = Movement;
                doubleClickEnabled = true;
            }
        }

		private void mainPanel_MouseClick(object sender, EventArgs e) {
			// The click after a double click only ends the double-click state.
			if (doubleClickEnabled) {
				doubleClickEnabled = false;
				return;
			}
			if (!DeleteMode) {
				MouseEventArgs arg = e as MouseEventArgs;
				undoMovement = Movement;
				// Left toggles between 0 and 1400: a positive value becomes 0 and anything else
				// becomes 1400, e.g. -300 gives 1400. Right mirrors this with -1400.
				if (arg.Button == MouseButtons.Left) {
					if (Movement > 0)
						Movement = 0;
					else
						Movement = 1400;
				} else if (arg.Button == MouseButtons.Right) {
					if (Movement < 0)
						Movement = 0;
					else
						Movement = -1400;
				}
				UpdateImage();
				if (parentMacro != null) {
					parentMacro.Update();
				}
			} else if (parentMacro != null) {
				parentMacro.Delete(this);
			}
		}

        /// <summary>
        /// Keeps the label covering the whole panel, so it still gets every click.
        /// </summary>
        private void mainPanel_Resize(object sender, EventArgs e) {
            mainPanelLabel.Width = mainPanel.Width;
            mainPanelLabel.Height = mainPanel.Height;
        }

        /// <summary>
        /// Zero shows gray and blank, negative red, positive green. The full values show only a
        /// sign and others show the number, e.g. 350 shows "+350".
        /// </summary>
        public void UpdateImage() {
            if (Movement == 0) {
                mainPanel.BackColor = Color.Gray;
                mainPanelLabel.Text = " ";
            } else if (Movement < 0) {
                mainPanel.BackColor = Color.Red;
                if (Movement == -1400) {
                    mainPanelLabel.Text = "-";
                } else {
                    mainPanelLabel.Text = "" + Movement;
                }
            } else {
                mainPanel.BackColor = Color.Green;
                if(Movement == 1400) {
                    mainPanelLabel.Text = "+";
                } else {
                    mainPanelLabel.Text = "+" + Movement;
                }
            }
        }

        /// <summary>
        /// References are cleared, so a second call does nothing. The wheel hook is detached too,
        /// as a cell deleted under the pointer gets no MouseLeave.
        /// </summary>
        public void Dispose() {
            Hooks.UserActivityMonitor.HookManager.MouseWheel -= HookManager_MouseWheel;
            if (this.mainPanelLabel != null) {
                this.mainPanelLabel.Dispose();
                this.mainPanelLabel.Font.Dispose();
            }

            this.mainPanelLabel = null;

            if (this.mainPanel != null) {
                this.mainPanel.Dispose();
            }

            this.mainPanel = null;
        }

	}
}
