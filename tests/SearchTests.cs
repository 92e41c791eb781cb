/*
 * Builds a synthetic recording as text, loads it, runs findLCRs with chosen thresholds and checks
 * which frames each detected LCR covers, the tau values, and the colours updateColors gives to
 * chosen pixels under each overlay. Every test calls Search, which reloads the data and clears
 * earlier results.
 */
using System;
using System.Linq;
using System.Text;
using Xunit;

public unsafe class SearchTests {

	// 16 x 16, 20 frames: a 12 x 12 cell; a release at (5, 5) in frames 2-6 (largest in 4), one at
	// (10, 10) in frames 8-15 (largest from 10), and a whole-cell transient in frames 17 and 18.
	static readonly int[] RadiusA = { 0, 0, 1, 2, 3, 2, 1 };
	/// <summary>
	/// Indexed by frame, each entry is the diamond radius of a lit patch; 0 or an index past the
	/// end means that frame has no patch.
	/// </summary>
	static readonly int[] RadiusB = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 2, 3, 3, 3, 3, 2, 1 };

	/// <summary>
	/// Pixels outside rows and columns 2 to 13 read 5 and unlit cell pixels read 60. A pixel is lit
	/// at 200 when its Manhattan distance to a release centre is within that frame's radius, or in
	/// frames 17 and 18. Example: frame 4, pixel (5, 7) lies at distance 2 from (5, 5), within
	/// radius 3, so it reads 200.
	/// </summary>
	static int Intensity(int f, int row, int column) {
		if (row < 2 || row > 13 || column < 2 || column > 13) {
			return 5;
		}
		bool lit = f == 17 || f == 18
			|| (f < RadiusA.Length && RadiusA[f] > 0 && Math.Abs(row - 5) + Math.Abs(column - 5) <= RadiusA[f])
			|| (f < RadiusB.Length && RadiusB[f] > 0 && Math.Abs(row - 10) + Math.Abs(column - 10) <= RadiusB[f]);
		return lit ? 200 : 60;
	}

	static void Search(int point = 4, bool transients = true, float rise = 10, float termination = 10) {
		// The header gives width, height and frame count, then each frame's values follow row by
		// row.
		StringBuilder text = new StringBuilder("16 16 20\n");
		for (int f = 0; f < 20; f++) {
			for (int row = 0; row < 16; row++) {
				for (int column = 0; column < 16; column++) {
					text.Append(Intensity(f, row, column)).Append(' ');
				}
			}
		}
		Module1.loadData(ViewerTests.Write(text.ToString()));
		Module1.setCellSensitivty(40);
		Module1.setLCRsThresholds(point, 150);
		Module1.setDifferentialFunctionOptions(2, rise, termination);
		Module1.setTransientCutoff(50);
		Module1.transients_on = transients;
		Module1.findLCRs();
	}

	static int[] Frames(int lcr) {
		// LCRmap holds one entry per pixel per frame at frame * 256 + pixel, so this lists the
		// frames in which any pixel carries the given LCR number.
		return Enumerable.Range(0, 20).Where(f => Enumerable.Range(0, 256).Any(p => Module1.LCRmap[f * 256 + p] == lcr)).ToArray();
	}

	[Fact]
	public void FindsTheTwoReleasesWithTheirFramesAndTau() {
		Search();
		// 144 is the 12 x 12 block of pixels in rows and columns 2 to 13.
		Assert.Equal(144, Module1.getCellSize());
		Assert.Equal(2, Module1.getNumLCRsLive());
		Assert.Equal(19, Module1.getFrameLive());
		Assert.Equal(new[] { 2, 3, 4, 5, 6 }, Frames(0));
		Assert.Equal(new[] { 8, 9, 10, 11, 12, 13, 14 }, Frames(1));
		Assert.Equal(new[] { 2, 4 }, Module1.LCRtau);
	}

	[Fact]
	public void EachSettingChangesTheResult() {
		// A radius-3 diamond covers 1 + 3 + 5 + 7 + 5 + 3 + 1 = 25 pixels, so a point threshold of
		// 26 leaves no LCR.
		Search(point: 26);
		Assert.Equal(0, Module1.numLCRs);
		// With transients kept, the whole-cell flash in frames 17 and 18 becomes a third LCR.
		Search(transients: false);
		Assert.Equal(3, Module1.numLCRs);
		Assert.Equal(new[] { 17, 18 }, Frames(2));
		Search(rise: 21);
		Assert.Equal(0, Module1.numLCRs);
		Search(termination: 15);
		Assert.Equal(new[] { 8, 9, 10, 11, 12, 13, 14, 15 }, Frames(1));
		Assert.Equal(5, Module1.LCRtau[1]);
	}

	static float[] Color(int f, int row, int column) {
		Module1.setFrame(f);
		Module1.updateColors();
		// Colours are stored column by column with rows counted from the bottom, so (row, column)
		// maps to column * 16 + 15 - row.
		float* color = Module1.getColors() + 3 * (column * 16 + 15 - row);
		return new[] { color[0], color[1], color[2] };
	}

	[Fact]
	public void OverlaysColourTheShownFrame() {
		Module1.tint_on = Module1.TauColorsOn = Module1.hotspotOn = Module1.bordersOn = Module1.original_on = false;
		Module1.LCRcheck = Module1.singleframe = false;
		Module1.tint = 0f;
		Search();
		Assert.Equal(new[] { 1f, 0f, 0f }, Color(4, 5, 5));
		// Plain pixels show value over the maximum: 60 / 200 = 0.3 in every channel.
		Assert.Equal(new[] { 0.3f, 0.3f, 0.3f }, Color(4, 3, 3));
		Module1.toggleTauStatus();
		Assert.Equal(new[] { 0.5f, 0f, 0.5f }, Color(4, 5, 5));
		Module1.toggleTauStatus();
		Module1.toggleHotspotStatus();
		Assert.Equal(new[] { 1f, 1f, 0f }, Color(0, 5, 5));
		Module1.toggleHotspotStatus();
		Module1.toggleBordersOn();
		Assert.Equal(new[] { 0f, 1f, 0f }, Color(0, 2, 7));
		Module1.toggleOriginalOn();
		Assert.Equal(new[] { 0.3f, 0.3f, 0.3f }, Color(0, 2, 7));
		// The original view drops the overlays: the lit pixel reads 200 / 200 = 1 and the border
		// pixel its plain grey.
		Assert.Equal(new[] { 1f, 1f, 1f }, Color(4, 5, 5));
		Module1.toggleOriginalOn();
		Module1.toggleBordersOn();

		Module1.toggleLCRCheck();
		Module1.LCR_index = 1;
		Assert.Equal(new[] { 1f, 1f, 1f }, Color(4, 5, 5));
		Assert.Equal(new[] { 1f, 0f, 0f }, Color(10, 10, 10));
		Module1.toggleSingleFrame();
		Module1.setFrameToCheck(4);
		Module1.vector_idxs_position = 0;
		// In single-frame mode, vector_idxs_position selects the LCR to show, so position 0 marks
		// the first release in red and position 1 leaves it plain.
		Assert.Equal(new[] { 1f, 0f, 0f }, Color(4, 5, 5));
		Module1.vector_idxs_position = 1;
		Assert.Equal(new[] { 1f, 1f, 1f }, Color(4, 5, 5));
		Module1.LCRcheck = Module1.singleframe = false;
	}
}
