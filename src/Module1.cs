/*
 * Holds all state of a viewer for a stack of intensity frames and finds regions, numbered in the
 * code as LCRs, whose lit area grows and then shrinks. loadData parses a recording into
 * intensities and allocates the unmanaged point and color buffers the form draws from. findLCRs
 * runs on a background thread, follows lit clusters from frame to frame, and publishes an LCR map
 * plus tau, hotspot and border arrays under the LCRresults lock. updateColors runs on each timer
 * tick and reads those arrays under the same lock to paint the current frame. The search settings
 * must be set before findLCRs starts, because it reads the static fields directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1 {

	/// <summary>
	/// Unmanaged buffer of dimx*dimy particles, three floats each, laid out column by column with
	/// each column running from the bottom row up; loadData replaces it on every load.
	/// </summary>
	internal static unsafe float* points;
	/// <summary>
	/// Same layout as points, holding one RGB triple per particle, which updateColors rewrites on
	/// every tick.
	/// </summary>
	internal static unsafe float* colors;
	internal static int dimx;
	internal static int dimy;
	internal static int dimz;
	internal static bool loaded_data;
	/// <summary>
	/// Frame shown, kept in 0..dimz-1 by incrementFrame and decrementFrame.
	/// </summary>
	internal static int frame;
	internal static float cameraZ = -5f;
	internal static int pointSize = 3;
	internal static int delay = 50;
	/// <summary>
	/// Delay saved when pausing and restored when resuming, since pausing sets delay to 0.
	/// </summary>
	internal static int delayBeforePause;
	internal static bool pause;
	internal static bool hotspotOn;
	internal static bool TauColorsOn;
	internal static bool original_on;
	internal static bool bordersOn;
	internal static bool tint_on;
	/// <summary>
	/// Added to every gray channel: 0.15 while tint_on is set, otherwise 0.
	/// </summary>
	internal static float tint;
	/// <summary>
	/// Incremented live during the search, so the status line shows progress.
	/// </summary>
	internal static int numLCRs;
	/// <summary>
	/// Frame findLCRs is working on, updated as it goes so the UI thread can show progress.
	/// </summary>
	internal static int current_frame;
	internal static int cellsize;
	internal static bool LCRcheck;
	/// <summary>
	/// Fraction, 0 to 1, of the highest mean intensity that a pixel's mean must reach to count as
	/// cell.
	/// </summary>
	internal static float cell_sensitivity;
	internal static bool transients_on;
	/// <summary>
	/// Fraction of cellsize; frames with more lit pixels than this are skipped when transients_on
	/// is set.
	/// </summary>
	internal static float transient_cutoff;
	internal static int size_differential;
	internal static float sd_rise;
	internal static float sd_termination;
	internal static int pointThreshold;
	internal static int lightThreshold;
	internal static bool singleframe;
	internal static int frame_to_check;
	/// <summary>
	/// LCR number shown when LCRcheck is on and singleframe is off; keepLCR advances it.
	/// </summary>
	internal static int LCR_index;
	/// <summary>
	/// In single-frame mode, the position in the sorted list of LCR numbers present in
	/// frame_to_check; keepLCR advances it.
	/// </summary>
	internal static int vector_idxs_position;
	/// <summary>
	/// Frame-major pixel values: pixel (row, column) of frame f is at f*dimx*dimy + row*dimx +
	/// column, with row 0 being the file's top row.
	/// </summary>
	internal static int[] intensities;
	internal static int maxIntensity;
	/// <summary>
	/// Same indexing as intensities, holding the LCR number of each pixel in each frame, or -1. It
	/// is null after a load until a search finishes, and overlays stay off while it is null.
	/// </summary>
	internal static int[] LCRmap;
	internal static int[] LCRtau;
	/// <summary>
	/// Number of distinct LCRs that ever covered each pixel.
	/// </summary>
	internal static int[] hotspots;
	internal static bool[] border;
	/// <summary>
	/// Guards the four result arrays, so findLCRs swaps them in as one set and updateColors never
	/// mixes the results of two searches.
	/// </summary>
	static readonly object LCRresults = new object();

	[STAThread]
	internal static int Main(string[] args) {
		Application.EnableVisualStyles();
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
		// The outer loop runs columns left to right and the inner loop runs y bottom to top, with
		// 0.02 spacing. With dimx = 100, halfWidth is 1 and x takes -1, -0.98, … 0.98, one column
		// per pixel. updateColors depends on this order.
		float halfWidth = (float)(dimx / 100.0);
		float halfHeight = (float)(dimy / 100.0);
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
		// Wraps from the last frame back to 0; the form calls this only once data is loaded, when
		// dimz is positive.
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
	/// Rewrites only the z of each triple, leaving the grid from createCoordinates in place.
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
		delay = delay - 25;
		if (delay < 0) {
			delay = 0;
		}
	}

	internal static bool getPause() {
		return pause;
	}

	internal static void togglePause() {
		// Pausing saves the delay and drops it to 0, and resuming restores the saved value; the
		// form's timer still ticks while paused but stops advancing frames.
		pause = !pause;
		if (pause == true) {
			delayBeforePause = delay;
			delay = 0;
		} else if (pause == false) {
			delay = delayBeforePause;
		}
	}

	internal static void setPause(bool b) {
		// Returning early stops a repeated pause from saving 0 over the real delay.
		if (pause == b) {
			return;
		}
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
		// Switching the original view either way always turns hotspots off.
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
		// Takes a percentage, so 40 gives 0.4.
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
		// Acts only with LCR check on. It moves to the next LCR to review in whichever mode is
		// active and rewinds playback to frame 0.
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

	// A recording file: dimx dimy dimz, then dimz frames of dimy rows of dimx intensities, top row first.
	internal static unsafe void loadData(string fileName) {
		// A null separator array splits on any whitespace. int.Parse throws FormatException or
		// OverflowException on a bad word, and the form reports it.
		string[] words = File.ReadAllText(fileName).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		int[] numbers = new int[words.Length];
		for (int i = 0; i < words.Length; i++) {
			numbers[i] = int.Parse(words[i]);
		}
		// The product is taken as a long, so a large header cannot overflow before the comparison;
		// numbers past the required count are ignored.
		if (numbers.Length < 3 || numbers[0] <= 0 || numbers[1] <= 0 || numbers[2] <= 0
			|| numbers.Length < 3 + (long)numbers[0] * numbers[1] * numbers[2]) {
			throw new FormatException("too few numbers.");
		}
		dimx = numbers[0];
		dimy = numbers[1];
		dimz = numbers[2];
		intensities = new int[dimx * dimy * dimz];
		Array.Copy(numbers, 3, intensities, 0, intensities.Length);
		// Kept at least 1, so updateColors can divide by it even when every intensity is 0.
		maxIntensity = Math.Max(1, intensities.Max());
		// The previous recording's buffers are freed before buffers sized for this one replace
		// them.
		Marshal.FreeHGlobal((IntPtr)points);
		Marshal.FreeHGlobal((IntPtr)colors);
		points = (float*)Marshal.AllocHGlobal(dimx * dimy * 3 * sizeof(float));
		colors = (float*)Marshal.AllocHGlobal(dimx * dimy * 3 * sizeof(float));
		createCoordinates();
		// Clearing the results makes updateColors draw plain gray until findLCRs runs again.
		LCRmap = null;
		numLCRs = 0;
		cellsize = 0;
		frame = 0;
		loaded_data = true;
	}

	/// <summary>
	/// Runs on the search thread. It builds a cell mask from pixel means, then, frame by frame,
	/// flood-fills lit cell pixels into clusters and links them to tracks from the previous frame.
	/// Tracks become numbered LCRs according to how fast their size changes, and per-pixel maps and
	/// per-LCR tau are derived at the end.
	/// </summary>
	internal static void findLCRs() {
		int count = dimx * dimy;
		numLCRs = 0;
		float[] mean = new float[count];
		float highest = 0f;
		for (int p = 0; p < count; p++) {
			// Mean of each pixel over all frames; highest is the largest of these means.
			for (int f = 0; f < dimz; f++) {
				mean[p] = mean[p] + intensities[f * count + p];
			}
			mean[p] = mean[p] / dimz;
			highest = Math.Max(highest, mean[p]);
		}
		bool[] cell = new bool[count];
		int size = 0;
		for (int p = 0; p < count; p++) {
			// With sensitivity 0.4 and a highest mean of 200, pixels averaging 80 or more form the
			// cell.
			cell[p] = mean[p] >= cell_sensitivity * highest;
			if (cell[p]) {
				size = size + 1;
			}
		}
		cellsize = size;
		bool[] edge = new bool[count];
		for (int p = 0; p < count; p++) {
			int column = p % dimx;
			// Edge pixels are cell pixels on the image border or next to a non-cell pixel. The
			// border tests come first, so the neighbour lookups short-circuit before reading
			// outside the array.
			edge[p] = cell[p] && (column == 0 || column == dimx - 1 || p < dimx || p >= count - dimx
				|| !cell[p - 1] || !cell[p + 1] || !cell[p - dimx] || !cell[p + dimx]);
		}

		// the track of each frame's pixel, and for each track: its first frame, its size in each frame
		// since, its LCR number, the last frame of that LCR and whether the LCR has ended
		int[] tracks = Enumerable.Repeat(-1, dimz * count).ToArray();
		List<int> opened = new List<int>();
		List<List<int>> sizes = new List<List<int>>();
		List<int> trackLCR = new List<int>();
		List<int> LCRlast = new List<int>();
		List<bool> LCRended = new List<bool>();
		// label is -1 for excluded pixels, 0 for lit cell pixels not yet visited and 1 for visited
		// ones.
		int[] label = new int[count];
		Stack<int> stack = new Stack<int>();
		for (int f = 0; f < dimz; f++) {
			current_frame = f;
			int frameStart = f * count;
			int lit = 0;
			for (int p = 0; p < count; p++) {
				label[p] = (cell[p] && intensities[frameStart + p] >= lightThreshold) ? 0 : -1;
				if (label[p] == 0) {
					lit = lit + 1;
				}
			}
			// Frames where more than transient_cutoff of the cell is lit are skipped whole: with
			// cutoff 0.5 and cell size 1000, that means over 500 lit pixels. Their tracks stay -1,
			// so no track carries across a skipped frame.
			if (transients_on == true && lit > transient_cutoff * cellsize) {
				continue;
			}
			for (int p = 0; p < count; p++) {
				if (label[p] != 0) {
					continue;
				}
				List<int> cluster = new List<int>();
				label[p] = 1;
				stack.Push(p);
				while (stack.Count > 0) {
					int q = stack.Pop();
					cluster.Add(q);
					int column = q % dimx;
					// Left and right neighbours are dropped at row ends so the fill does not wrap
					// into the next row; the range test bounds up and down.
					foreach (int n in new int[] { column > 0 ? q - 1 : -1, column < dimx - 1 ? q + 1 : -1, q - dimx, q + dimx }) {
						if (n >= 0 && n < count && label[n] == 0) {
							label[n] = 1;
							stack.Push(n);
						}
					}
				}
				// Clusters smaller than pointThreshold get no track and never add to sizes.
				if (cluster.Count < pointThreshold) {
					continue;
				}
				// A cluster joins the lowest track id that any of its pixels had in the previous
				// frame, so when tracks merge the lower id continues. A cluster touching no track
				// opens a new one starting at this frame.
				int track = int.MaxValue;
				foreach (int q in cluster) {
					if (f > 0 && tracks[frameStart - count + q] >= 0) {
						track = Math.Min(track, tracks[frameStart - count + q]);
					}
				}
				if (track == int.MaxValue) {
					track = opened.Count;
					opened.Add(f);
					sizes.Add(new List<int>());
					trackLCR.Add(-1);
					LCRlast.Add(-1);
					LCRended.Add(false);
				}
				foreach (int q in cluster) {
					tracks[frameStart + q] = track;
				}
				// sizes[track] holds one entry per frame since the track opened. A slot is added
				// the first time the track appears in this frame, so several clusters of one track
				// in the same frame add into the same slot.
				if (sizes[track].Count == f - opened[track]) {
					sizes[track].Add(0);
				}
				sizes[track][f - opened[track]] = sizes[track][f - opened[track]] + cluster.Count;
			}
			for (int t = 0; t < opened.Count; t++) {
				// Only tracks seen in this frame are updated. A track that misses a frame never
				// matches again, because no cluster in the next frame can link to it.
				if (sizes[t].Count != f - opened[t] + 1) {
					continue;
				}
				// differential is the size now minus the size size_differential frames earlier, or
				// minus 0 if that frame is before the track opened. With size_differential 2 and a
				// track opened at frame 5, frame 8 compares entries 3 and 1, and frame 6 uses
				// entry 1 alone.
				int before = f - size_differential - opened[t];
				int differential = sizes[t][f - opened[t]] - (before >= 0 ? sizes[t][before] : 0);
				// A track becomes a new LCR on the first frame its growth reaches sd_rise and
				// stays one until a drop of at least sd_termination. Both of those frames and
				// every frame between them extend LCRlast; later frames are ignored.
				if (trackLCR[t] < 0 && differential >= sd_rise) {
					trackLCR[t] = numLCRs;
					numLCRs = numLCRs + 1;
				} else if (trackLCR[t] < 0 || LCRended[t] == true) {
					continue;
				} else if (differential <= -sd_termination) {
					LCRended[t] = true;
				}
				LCRlast[t] = f;
			}
		}

		// Second pass: every frame of a track up to its LCR's last frame maps to the LCR number,
		// including frames before the track reached the rise.
		int[] tau = new int[numLCRs];
		int[] largest = new int[numLCRs];
		int[] largestFrame = new int[numLCRs];
		bool[] covered = new bool[numLCRs * count];
		int[] hot = new int[count];
		int[] map = new int[dimz * count];
		for (int f = 0; f < dimz; f++) {
			int[] frameSizes = new int[numLCRs];
			for (int p = 0; p < count; p++) {
				int t = tracks[f * count + p];
				int n = (t >= 0 && f <= LCRlast[t]) ? trackLCR[t] : -1;
				map[f * count + p] = n;
				if (n >= 0) {
					frameSizes[n] = frameSizes[n] + 1;
					// covered makes hot count distinct LCRs touching a pixel rather than frames.
					if (!covered[n * count + p]) {
						covered[n * count + p] = true;
						hot[p] = hot[p] + 1;
					}
				}
			}
			for (int n = 0; n < numLCRs; n++) {
				// tau is the number of frames from the first frame of an LCR's largest area to the
				// last frame it has pixels: largest at frame 12 and last seen at 20 gives 8.
				if (frameSizes[n] > largest[n]) {
					largest[n] = frameSizes[n];
					largestFrame[n] = f;
				}
				if (frameSizes[n] > 0) {
					tau[n] = f - largestFrame[n];
				}
			}
		}
		// The arrays are built locally and swapped in together, so a tick never draws
		// half-published results.
		lock (LCRresults) {
			LCRmap = map;
			LCRtau = tau;
			hotspots = hot;
			border = edge;
		}
	}

	/// <summary>
	/// Recolors the current frame on the UI thread, holding the lock for the whole pass so the
	/// results cannot be swapped mid-frame.
	/// </summary>
	internal static unsafe void updateColors() {
		int count = dimx * dimy;
		lock (LCRresults) {
			bool overlays = original_on == false && LCRmap != null;
			int reviewed = LCR_index;
			// In single-frame mode, the reviewed LCR is the vector_idxs_position-th smallest LCR
			// number present in frame_to_check. Once the position runs past them it is -1, which
			// shows none.
			if (overlays && singleframe == true) {
				reviewed = -1;
				int[] present = new ArraySegment<int>(LCRmap, frame_to_check * count, count).Where(n => n >= 0).Distinct().OrderBy(n => n).ToArray();
				if (vector_idxs_position < present.Length) {
					reviewed = present[vector_idxs_position];
				}
			}
			int maxTau = (overlays && LCRtau.Length > 0) ? LCRtau.Max() : 0;
			int maxHotspot = overlays ? hotspots.Max() : 0;
			for (int column = 0; column < dimx; column++) {
				for (int row = 0; row < dimy; row++) {
					int p = row * dimx + column;
					// Pixel (row, column) goes to that column's particle counted from the bottom,
					// matching the order createCoordinates wrote.
					float* color = colors + 3 * (column * dimy + (dimy - 1 - row));
					float g = (float)intensities[frame * count + p] / maxIntensity;
					color[0] = g + tint;
					color[1] = g + tint;
					color[2] = g + tint;
					if (!overlays) {
						continue;
					}
					int n = LCRmap[frame * count + p];
					// With LCR check on, only the reviewed LCR is colored. It is plain red, or
					// with tau colors a blend from blue at tau 0 to red at the largest tau: tau 4
					// of 8 gives (0.5, 0, 0.5).
					if (n >= 0 && (LCRcheck == false || n == reviewed)) {
						float t = (TauColorsOn == true && maxTau > 0) ? (float)LCRtau[n] / maxTau : 0f;
						color[0] = TauColorsOn == true ? t : 1f;
						color[1] = 0f;
						color[2] = TauColorsOn == true ? 1f - t : 0f;
					}
					// Later layers overwrite earlier ones. Hotspot yellow, scaled by the pixel's
					// LCR count relative to the highest count, covers the LCR color, and green
					// borders cover everything.
					if (hotspotOn == true && hotspots[p] > 0) {
						float q = (float)hotspots[p] / maxHotspot;
						color[0] = q;
						color[1] = q;
						color[2] = 0f;
					}
					if (bordersOn == true && border[p]) {
						color[0] = 0f;
						color[1] = 1f;
						color[2] = 0f;
					}
				}
			}
		}
	}
}
