/*
 * Checks that loadData reads a whitespace-separated text recording (width, height and frame count,
 * then the values) into particle positions and colours, that bad input leaves the earlier
 * recording loaded, and that Form2's keys and timer step the frame and honour pause.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public unsafe class ViewerTests {

	internal static string Write(string text) {
		string fileName = Path.GetTempFileName();
		File.WriteAllText(fileName, text);
		return fileName;
	}

	/// <summary>
	/// A 3 x 2 recording of 2 frames whose values run from 0 to 11.
	/// </summary>
	const string Small = "3 2 2\n0 1 2\n3 4 5\n6 7 8\n9 10 11\n";

	[Fact]
	public void LoadingARecordingLaysOutAndColoursItsParticles() {
		Module1.tint_on = false;
		Module1.tint = 0f;
		Module1.cameraZ = -5f;
		Module1.loadData(Write(Small));
		Assert.Equal(new[] { 3, 2, 2, 6, 0 }, new[] { Module1.dimx, Module1.dimy, Module1.dimz, Module1.getParticleCount(), Module1.getFrame() });
		Assert.True(Module1.getLoadedDataBool());
		float* points = Module1.getPoints();
		Assert.Equal(new[] { -0.03f, -0.02f, -5f }, new[] { points[0], points[1], points[2] });
		Assert.Equal(0.01f, points[15], 5);
		Assert.Equal(0f, points[16], 5);

		Module1.updateColors();
		float* colors = Module1.getColors();
		// Grey levels are values divided by the recording's maximum, 11.
		Assert.Equal(2f / 11f, colors[15], 5);
		Assert.Equal(3f / 11f, colors[0], 5);
		Module1.toggleTint();
		Module1.updateColors();
		// The tint adds 0.15 to the third channel only.
		Assert.Equal(2f / 11f + 0.15f, colors[17], 5);
		Module1.toggleTint();
	}

	[Fact]
	public void AFileThatIsNotARecordingLeavesTheLoadedOneAsItWas() {
		Module1.loadData(Write(Small));
		// A word that is not a number and a count short of 4 x 4 x 2 both fail before the loaded
		// dimensions change.
		Assert.Throws<FormatException>(() => Module1.loadData(Write("4 4 2\n1 2 three 4\n")));
		Assert.Throws<FormatException>(() => Module1.loadData(Write("4 4 2\n1 2 3 4\n")));
		Assert.Equal(new[] { 3, 2, 2 }, new[] { Module1.dimx, Module1.dimy, Module1.dimz });
		Assert.True(Module1.getLoadedDataBool());
	}

	[Fact]
	public void Form2KeysStepTheFrameAndPause() {
		Module1.setPause(false);
		using (OpenGL_on_a_Windows_Form.Form2 form = new OpenGL_on_a_Windows_Form.Form2()) {
			Module1.loadData(Write(Small));
			Assert.True(form.HandleKey(Keys.Right));
			Assert.Equal(1, Module1.getFrame());
			Assert.True(form.HandleKey(Keys.Space));
			Assert.True(Module1.getPause());
			form.Timer_Tick(null, EventArgs.Empty);
			Assert.Equal(1, Module1.getFrame());
			form.HandleKey(Keys.Space);
			// After unpausing, a tick advances frame 1 and wraps it to 0, since dimz is 2.
			form.Timer_Tick(null, EventArgs.Empty);
			Assert.Equal(0, Module1.getFrame());
		}
	}
}
