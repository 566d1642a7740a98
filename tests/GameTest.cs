/*
 * Runs the stub game's Main on the mods' assembly with scripted console input and checks what it
 * prints. Run redirects Console input and output before calling Main, so each test reads only its
 * own output; the last test calls both loading extensions directly on an empty scene.
 */
using System;
using System.IO;
using Xunit;

public class GameTest {
	static string Run(string input) {
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Game.Main(new string[] { typeof(Alvitix.NoFogMod).Assembly.Location });
		return output.ToString();
	}

	[Fact]
	public void LoadsCityThenUnloads() {
		string output = Run("");
		Assert.Contains("Disable Clouds: Hides", output);
		Assert.Contains("Skybox And Fog Toggler 1.1.0: Use", output);
		Assert.Contains("volume fog: False, fog: True, edge fog: True, button: Normal Fog at 1740\n", output);
		Assert.EndsWith("no button\n", output);
	}

	[Fact]
	public void ClicksCycleFog() {
		// Each click moves to the next of three states, and the button text names the state just
		// reached.
		string output = Run("SkyboxAndFogTogglerButton\nSkyboxAndFogTogglerButton\nSkyboxAndFogTogglerButton\n");
		Assert.Contains("fog: True, edge fog: False, button: No Edge Fog at 1740\n"
			+ "volume fog: False, fog: False, edge fog: False, button: No Fog And Skybox at 1740\n"
			+ "volume fog: False, fog: True, edge fog: True, button: Normal Fog at 1740\n", output);
	}

	[Fact]
	public void CityWithoutRenderPropertiesOrUIViewIsLeftAlone() {
		UnityEngine.Object.scene.Clear();
		new Alvitix.NoFogModLoad().OnLevelLoaded(ICities.LoadMode.LoadGame);
		new SkyboxAndFogToggler.SkyboxAndFogToggler().OnLevelLoaded(ICities.LoadMode.LoadGame);
		Assert.Empty(UnityEngine.Object.scene);
	}
}
