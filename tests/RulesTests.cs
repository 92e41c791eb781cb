/*
 * Checks Module1's viewer rules: frame stepping with wraparound, the delay step and its floor,
 * pause keeping the delay, the original view switching hotspots off, the tint value, keepLCR in
 * its modes and percent-to-fraction settings. These tests change Module1's shared static state, so
 * parallel test runs are disabled. Each test sets the flags it relies on first.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RulesTests {

	[Fact]
	public void FrameWrapsBothWays() {
		Module1.dimz = 3;
		Module1.setFrame(2);
		// With dimz 3 the last frame is 2, so one step forward wraps to 0 and one step back wraps
		// to 2.
		Module1.incrementFrame();
		Assert.Equal(0, Module1.getFrame());
		Module1.decrementFrame();
		Assert.Equal(2, Module1.getFrame());
	}

	[Fact]
	public void DelayStepsAndStopsAtZero() {
		Module1.setDelay(10);
		Module1.incrementDelay();
		// Starting at 10 and expecting 35 fixes the step at 25. Two steps down from 35 would give
		// -15, and the delay must stop at 0.
		Assert.Equal(35, Module1.getDelay());
		Module1.decrementDelay();
		Module1.decrementDelay();
		Assert.Equal(0, Module1.getDelay());
	}

	[Fact]
	public void PauseKeepsAndGivesBackTheDelay() {
		Module1.setPause(false);
		Module1.setDelay(75);
		Module1.togglePause();
		Assert.True(Module1.getPause());
		Assert.Equal(0, Module1.getDelay());
		Module1.togglePause();
		Assert.False(Module1.getPause());
		Assert.Equal(75, Module1.getDelay());
		// Setting pause twice in a row must not overwrite the saved 75 with the paused delay of 0.
		Module1.setPause(true);
		Module1.setPause(true);
		Module1.setPause(false);
		Assert.Equal(75, Module1.getDelay());
	}

	[Fact]
	public void OriginalViewTurnsHotspotsOff() {
		Module1.original_on = false;
		Module1.hotspotOn = true;
		Module1.toggleOriginalOn();
		Assert.True(Module1.getOriginalOn());
		Assert.False(Module1.getHotspotStatus());
		// Reset so later tests that share this static flag start with the original view off.
		Module1.original_on = false;
	}

	[Fact]
	public void TintTogglesBetweenFifteenHundredthsAndZero() {
		Module1.tint_on = false;
		Module1.toggleTint();
		Assert.Equal(0.15f, Module1.tint);
		Module1.toggleTint();
		Assert.Equal(0f, Module1.tint);
	}

	[Fact]
	public void KeepLcrActsOnlyWhileChecking() {
		Module1.LCRcheck = false;
		Module1.singleframe = false;
		Module1.LCR_index = 0;
		Module1.vector_idxs_position = 0;
		Module1.setFrame(4);
		// While LCR checking is off, keepLCR leaves both the frame and the LCR index alone.
		Module1.keepLCR();
		Assert.Equal(4, Module1.getFrame());
		Assert.Equal(0, Module1.getCurrentLCRIndex());

		Module1.toggleLCRCheck();
		// In check mode, keepLCR moves on to the next LCR and rewinds the frame to 0.
		Module1.keepLCR();
		Assert.Equal(1, Module1.getCurrentLCRIndex());
		Assert.Equal(0, Module1.getFrame());

		Module1.toggleSingleFrame();
		Module1.setFrame(4);
		// In single-frame mode, keepLCR advances vector_idxs_position instead of the LCR index.
		Module1.keepLCR();
		Assert.Equal(1, Module1.getCurrentLCRIndex());
		Assert.Equal(1, Module1.vector_idxs_position);
		Assert.Equal(0, Module1.getFrame());
		Module1.LCRcheck = false;
		Module1.singleframe = false;
	}

	[Fact]
	public void PercentSettingsBecomeFractions() {
		Module1.setCellSensitivty(40f);
		Module1.setTransientCutoff(50f);
		// Compared to five places because 40/100 and 50/100 have no exact float value.
		Assert.Equal(0.4f, Module1.cell_sensitivity, 5);
		Assert.Equal(0.5f, Module1.transient_cutoff, 5);
	}
}
