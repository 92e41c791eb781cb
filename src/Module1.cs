using System;
using System.Windows.Forms;

internal partial class Module1 {

	internal static unsafe float* points;
	internal static unsafe float* colors;
	internal static int dimx;
	internal static int dimy;
	internal static int dimz;
	internal static bool loaded_data;
	internal static int frame;
	internal static float cameraZ = -5f;
	internal static int pointSize = 3;
	internal static int delay = 50;
	internal static int delayBeforePause;
	internal static bool pause;
	internal static bool hotspotOn;
	internal static bool TauColorsOn;
	internal static bool original_on;
	internal static bool bordersOn;
	internal static bool tint_on;
	internal static float tint;
	internal static int numLCRs;
	internal static int current_frame;
	internal static int cellsize;
	internal static bool LCRcheck;
	internal static float cell_sensitivity;
	internal static bool transients_on;
	internal static float transient_cutoff;
	internal static int size_differential;
	internal static float sd_rise;
	internal static float sd_termination;
	internal static int pointThreshold;
	internal static int lightThreshold;
	internal static bool singleframe;
	internal static int frame_to_check;
	internal static int LCR_index;
	internal static int vector_idxs_position;

	[STAThread]
	internal static int Main(string[] args) {
		Application.EnableVisualStyles();
		// This must run before any window is created, or Windows Forms throws.
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new OpenGL_on_a_Windows_Form.Form2());
		return 0;
	}

	internal static unsafe float* getPoints() {
		return points;
	}

	internal static unsafe float* getColors() {
		return colors;
	}

	// lays the particles out on a grid, three floats (x, y, z) per particle
	internal static unsafe void createCoordinates() {
		int index = 0;
		float halfWidth = (float)((float)dimx / 100.0);
		float halfHeight = (float)((float)dimy / 100.0);
		double xLimit = halfWidth - 0.01f;
		double yLimit = halfHeight - 0.01f;
		for (float x = -halfWidth; x < xLimit; x = x + 0.02f) {
			for (float y = -halfHeight; y < yLimit; y = y + 0.02f) {
				points[index] = x;
				index = index + 1;
				points[index] = y;
				index = index + 1;
				points[index] = cameraZ;
				index = index + 1;
			}
		}
	}

	internal static bool getLoadedDataBool() {
		return loaded_data;
	}

	internal static int getParticleCount() {
		return dimy * dimx;
	}

	internal static int getFrame() {
		return frame;
	}

	internal static void setFrame(int f) {
		frame = f;
	}

	internal static void incrementFrame() {
		// Wraps to frame 0 after the last frame, so dimz must be nonzero.
		frame = (frame + 1) % dimz;
	}

	internal static void decrementFrame() {
		frame = frame - 1;
		if (frame < 0) {
			frame = dimz - 1;
		}
	}

	internal static void incrementCameraZ() {
		cameraZ = cameraZ + 1f;
	}

	internal static void decrementCameraZ() {
		cameraZ = cameraZ - 1f;
	}

	/// <summary>
	/// Rewrites only the z slot of each triple; call it after cameraZ changes so the grid moves
	/// with it.
	/// </summary>
	internal static unsafe void changeZCoordinates() {
		int count = dimy * dimx;
		for (int i = 0; i < count; i++) {
			points[i * 3 + 2] = cameraZ;
		}
	}

	internal static int getPointSize() {
		return pointSize;
	}

	internal static void incrementPointSize() {
		pointSize = pointSize + 1;
	}

	internal static void decrementPointSize() {
		pointSize = pointSize - 1;
	}

	internal static int getDelay() {
		return delay;
	}

	internal static void setDelay(int d) {
		delay = d;
	}

	internal static void incrementDelay() {
		delay = delay + 25;
	}

	internal static void decrementDelay() {
		// Delay changes in steps of 25 and is clamped at 0.
		delay = delay - 25;
		if (delay < 0) {
			delay = 0;
		}
	}

	internal static bool getPause() {
		return pause;
	}

	internal static void togglePause() {
		pause = !pause;
		if (pause == true) {
			// Pausing zeroes the delay and saves the old value so resuming restores it.
			delayBeforePause = delay;
			delay = 0;
		} else if (pause == false) {
			delay = delayBeforePause;
		}
	}

	internal static void setPause(bool b) {
		pause = b;
		if (b == true) {
			delayBeforePause = delay;
			delay = 0;
		} else if (b == false) {
			delay = delayBeforePause;
		}
	}

	internal static bool getHotspotStatus() {
		return hotspotOn;
	}

	internal static void toggleHotspotStatus() {
		hotspotOn = !hotspotOn;
	}

	internal static bool getTauStatus() {
		return TauColorsOn;
	}

	internal static void toggleTauStatus() {
		TauColorsOn = !TauColorsOn;
	}

	internal static void toggleOriginalOn() {
		// Original view and hotspots are not left on together.
		if (hotspotOn == true) {
			hotspotOn = false;
		}
		original_on = !original_on;
	}

	internal static bool getOriginalOn() {
		return original_on;
	}

	internal static void toggleBordersOn() {
		bordersOn = !bordersOn;
	}

	internal static void toggleTint() {
		tint_on = !tint_on;
		if (tint_on == true) {
			tint = 0.15f;
		} else {
			tint = 0f;
		}
	}

	internal static bool getBordesrOn() {
		return bordersOn;
	}

	internal static int getNumLCRsLive() {
		return numLCRs;
	}

	internal static int getFrameLive() {
		return current_frame;
	}

	internal static int getCellSize() {
		return cellsize;
	}

	internal static bool getLCRcheck() {
		return LCRcheck;
	}

	internal static void setCellSensitivty(float sensitivity) {
		// Turns a percentage into a fraction, so 40 becomes 0.4.
		cell_sensitivity = (float)(sensitivity / 100.0);
	}

	internal static bool getTransientsOn() {
		return transients_on;
	}

	internal static void toggleTransientsOn() {
		transients_on = !transients_on;
	}

	internal static void setDifferentialFunctionOptions(int sizeDifferential, float rise, float termination) {
		size_differential = sizeDifferential;
		sd_rise = rise;
		sd_termination = termination;
	}

	internal static void setLCRsThresholds(int point, int light) {
		pointThreshold = point;
		lightThreshold = light;
	}

	internal static void setTransientCutoff(float cutoff) {
		transient_cutoff = (float)(cutoff / 100.0);
	}

	internal static void toggleSingleFrame() {
		singleframe = !singleframe;
	}

	internal static void setFrameToCheck(int f) {
		frame_to_check = f;
	}

	internal static void keepLCR() {
		// Only acts while checking; it advances the per-frame or cross-frame position and restarts
		// playback at frame 0.
		if (LCRcheck == true) {
			if (!singleframe) {
				LCR_index = LCR_index + 1;
			} else {
				vector_idxs_position = vector_idxs_position + 1;
			}
			frame = 0;
		}
	}

	internal static bool getLCRCheck() {
		return LCRcheck;
	}

	internal static void toggleLCRCheck() {
		LCRcheck = !LCRcheck;
	}

	internal static int getCurrentLCRIndex() {
		return LCR_index;
	}
}
