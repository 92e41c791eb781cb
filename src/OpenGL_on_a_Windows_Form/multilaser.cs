/*
 * Main window of the viewer: an OpenGLControl fills the form, a panel on the right holds the
 * search settings and buttons, and a status line runs along the bottom. A WinForms timer drives
 * playback; on each tick it advances Module1's frame unless paused, recolors, repaints and
 * refreshes the status text. Loading a file or pressing Find copies the panel values into Module1
 * and runs Module1.findLCRs on a background thread, and further loads and searches are refused
 * while it runs. Keyboard shortcuts go through ProcessCmdKey to Module1's toggles and steps.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace OpenGL_on_a_Windows_Form {

	public class Form2 : Form {

		readonly OpenGLControl view = new OpenGLControl();
		/// <summary>
		/// Each setting gets its default value; the second argument is the number of decimal places
		/// shown.
		/// </summary>
		readonly NumericUpDown cellSensitivity = Input(40, 1);
		readonly NumericUpDown pointThreshold = Input(4, 0);
		readonly NumericUpDown lightThreshold = Input(150, 0);
		readonly NumericUpDown sizeDifferential = Input(2, 0);
		readonly NumericUpDown rise = Input(10, 1);
		readonly NumericUpDown termination = Input(10, 1);
		readonly NumericUpDown transientCutoff = Input(50, 1);
		readonly NumericUpDown frameToCheck = Input(0, 0);
		readonly Label status = new Label();
		readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Thread of the latest search, or null before the first one.
		/// </summary>
		Thread search;

		public Form2() {
			Text = "multilaser";
			ClientSize = new Size(900, 640);
			view.Dock = DockStyle.Fill;
			view.Paint += View_Paint;
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Right;
			panel.Width = 200;
			panel.FlowDirection = FlowDirection.TopDown;
			panel.Controls.Add(NewButton("Load", LoadButton_Click));
			AddInput(panel, "Cell sensitivity (%)", cellSensitivity);
			AddInput(panel, "Point threshold", pointThreshold);
			AddInput(panel, "Light threshold", lightThreshold);
			AddInput(panel, "Size differential", sizeDifferential);
			AddInput(panel, "Rise", rise);
			AddInput(panel, "Termination", termination);
			AddInput(panel, "Transient cutoff (%)", transientCutoff);
			AddInput(panel, "Frame to check", frameToCheck);
			panel.Controls.Add(NewButton("Find LCRs", FindButton_Click));
			panel.Controls.Add(NewButton("Keep LCR", KeepButton_Click));
			status.Dock = DockStyle.Bottom;
			Controls.Add(view);
			Controls.Add(panel);
			Controls.Add(status);
			timer.Tick += Timer_Tick;
			// The interval must be at least 1 ms, so a delay of 0 ticks every millisecond.
			timer.Interval = Math.Max(1, Module1.getDelay());
			timer.Start();
		}

		static NumericUpDown Input(decimal value, int decimals) {
			NumericUpDown input = new NumericUpDown();
			// Maximum is raised before Value is set because NumericUpDown rejects values above
			// Maximum, and its default of 100 would refuse a light threshold of 150.
			input.Maximum = 100000;
			input.DecimalPlaces = decimals;
			input.Value = value;
			input.Width = 180;
			return input;
		}

		static void AddInput(Control panel, string text, NumericUpDown input) {
			Label label = new Label();
			label.Text = text;
			label.AutoSize = true;
			panel.Controls.Add(label);
			panel.Controls.Add(input);
		}

		Button NewButton(string text, EventHandler click) {
			Button button = new Button();
			button.Text = text;
			button.Width = 180;
			button.Click += click;
			// Subscribed after the button's own handler, so it runs second and returns focus to
			// the view.
			button.Click += FocusView;
			return button;
		}

		void FocusView(object sender, EventArgs e) {
			view.Focus();
		}

		bool Searching {
			// True only while a search thread is still running.
			get { return search != null && search.IsAlive; }
		}

		void LoadButton_Click(object sender, EventArgs e) {
			// Loading is refused during a search, because the search reads the arrays that
			// loadData replaces.
			if (Searching) {
				return;
			}
			using (OpenFileDialog dialog = new OpenFileDialog()) {
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					LoadFile(dialog.FileName);
				}
			}
		}

		void LoadFile(string fileName) {
			try {
				Module1.loadData(fileName);
			} catch (Exception ex) when (ex is IOException || ex is FormatException || ex is OverflowException || ex is UnauthorizedAccessException) {
				MessageBox.Show(this, fileName + " is not a recording: " + ex.Message, "Not a recording", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Frame to check is limited to this recording's last frame, and a search starts
			// straight away.
			frameToCheck.Maximum = Module1.dimz - 1;
			FindLCRs();
		}

		void FindButton_Click(object sender, EventArgs e) {
			FindLCRs();
		}

		void FindLCRs() {
			// Does nothing while a search is running or before a recording is loaded.
			if (Searching || !Module1.getLoadedDataBool()) {
				return;
			}
			// Every panel value is copied into Module1 first, because findLCRs and updateColors
			// read those fields rather than the controls; the percentages are divided by 100
			// there.
			Module1.setCellSensitivty((float)cellSensitivity.Value);
			Module1.setLCRsThresholds((int)pointThreshold.Value, (int)lightThreshold.Value);
			Module1.setDifferentialFunctionOptions((int)sizeDifferential.Value, (float)rise.Value, (float)termination.Value);
			Module1.setTransientCutoff((float)transientCutoff.Value);
			Module1.setFrameToCheck((int)frameToCheck.Value);
			search = new Thread(Module1.findLCRs);
			// As a background thread, the search does not keep the process alive after the window
			// closes.
			search.IsBackground = true;
			search.Start();
		}

		void KeepButton_Click(object sender, EventArgs e) {
			Module1.keepLCR();
		}

		internal void Timer_Tick(object sender, EventArgs e) {
			if (Module1.getLoadedDataBool()) {
				if (!Module1.getPause()) {
					// While paused the frame stays put, but colors are still refreshed, so toggles
					// show at once.
					Module1.incrementFrame();
				}
				Module1.updateColors();
			}
			view.Invalidate();
			status.Text = "Frame " + Module1.getFrame() + "   LCRs found " + Module1.getNumLCRsLive()
				+ "   frame analysed " + Module1.getFrameLive() + "   cell size " + Module1.getCellSize()
				+ "   LCR check " + (!Module1.getLCRCheck() ? "off" : Module1.singleframe
					? "on, LCR " + Module1.vector_idxs_position + " of frame " + Module1.frame_to_check : "on, LCR " + Module1.getCurrentLCRIndex())
				+ "   delay " + Module1.getDelay() + "   paused " + Module1.getPause();
			// Picks up delay changes from the keys; while paused the delay is 0, so the timer
			// ticks every millisecond.
			timer.Interval = Math.Max(1, Module1.getDelay());
		}

		unsafe void View_Paint(object sender, PaintEventArgs e) {
			if (Module1.getLoadedDataBool()) {
				view.DrawParticles(e.Graphics, Module1.getPoints(), Module1.getColors(), Module1.getParticleCount(), Module1.getPointSize());
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// Modifier bits are masked off, so a shortcut still matches with Shift or Ctrl held;
			// keys left unhandled go on to normal processing.
			return HandleKey(keyData & Keys.KeyCode) || base.ProcessCmdKey(ref msg, keyData);
		}

		internal bool HandleKey(Keys key) {
			// Without data, no key is handled and the controls receive them as usual.
			if (!Module1.getLoadedDataBool()) {
				return false;
			}
			switch (key) {
				case Keys.Right: Module1.incrementFrame(); break;
				case Keys.Left: Module1.decrementFrame(); break;
				// A camera move shows only after the z of every point is rewritten.
				case Keys.Up: Module1.incrementCameraZ(); Module1.changeZCoordinates(); break;
				case Keys.Down: Module1.decrementCameraZ(); Module1.changeZCoordinates(); break;
				case Keys.Oemplus: case Keys.Add: Module1.incrementPointSize(); break;
				case Keys.OemMinus: case Keys.Subtract: Module1.decrementPointSize(); break;
				case Keys.PageUp: Module1.incrementDelay(); break;
				case Keys.PageDown: Module1.decrementDelay(); break;
				case Keys.Space: Module1.togglePause(); break;
				case Keys.H: Module1.toggleHotspotStatus(); break;
				case Keys.T: Module1.toggleTauStatus(); break;
				case Keys.O: Module1.toggleOriginalOn(); break;
				case Keys.B: Module1.toggleBordersOn(); break;
				case Keys.N: Module1.toggleTint(); break;
				case Keys.R: Module1.toggleTransientsOn(); break;
				case Keys.S: Module1.toggleSingleFrame(); break;
				case Keys.C: Module1.toggleLCRCheck(); break;
				case Keys.K: Module1.keepLCR(); break;
				default: return false;
			}
			return true;
		}
	}
}
