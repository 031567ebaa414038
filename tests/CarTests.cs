/*
 * Drives Host.Main end to end: Run swaps standard input for a string of frames, one per line,
 * captures standard output, and splits it back into one printed line per frame. Each test then
 * checks parts of those lines for a given platform and set of keys or field values. Console input
 * and output stay redirected after a run.
 */
using System;
using System.IO;
using Xunit;

public class CarTests {
	static string[] Run (string platform, string frames) {
		// These static fields keep whatever a previous run wrote through reflection, so they are
		// reset before each run.
		CarMain.isMobileDevice = CarMain.isTiltControl = false;
		var output = new StringWriter();
		Console.SetIn(new StringReader(frames));
		Console.SetOut(output);
		Host.Main(new[] { platform });
		return output.ToString().Split('\n');
	}

	[Fact]
	public void OnlyAndroidTakesTouchControls () {
		Assert.StartsWith("accel 0 steer 0 NOS False", Run("LinuxPlayer", "upDownControl=1 nitrous=true")[0]);
		string[] lines = Run("Android", "upDownControl=3 leftRightControl=-1 nitrous=true\nisTiltControl=true tilt=0.4");
		Assert.StartsWith("accel 1 steer -1 NOS True tilt False", lines[0]);
		Assert.StartsWith("accel 1 steer 0.4 NOS True tilt True", lines[1]);
	}

	[Fact]
	public void CSwitchesCamera () {
		string[] lines = Run("Android", "\nC");
		Assert.Contains("cam False", lines[0]);
		Assert.Contains("cam True", lines[1]);
	}

	[Fact]
	public void ReturnStandsBikeUp () {
		Assert.Contains("bike (0.0, 1.6, 2.0) angles (0.0, 30.0, 0.0)", Run("Android", "Return\n\n")[1]);
	}

	[Fact]
	public void CameraFollowsBikeAndShowsDistance () {
		Assert.EndsWith("dist 27.6 at (2.0, 2.0, 4.0) look (-2.0, -2.0, 28.0)", Run("Android", "\n\n")[1]);
	}
}
