/*
 * Checks the Menu scene: settings for sound, music, language and anti-lag, read from and saved to
 * PlayerPrefs, and button navigation seen through animator flags on the canvas. It also checks the
 * scrolling backdrop and how mouse and touch input reach buttons. Press and Release drive a button
 * in two halves, so the pressed look and the firing on release can be checked apart; Step taps
 * whole buttons. With nothing saved, both volumes start at 100% and the language at index 1,
 * Русский.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest {

	public MainMenuTests() {
		Scenes.Open("Menu");
	}

	/// <summary>
	/// Its bool flags show which panel or pressed state the menu is in.
	/// </summary>
	static Animator Canvas() {
		return Script<MainMenu>().CanvasAnim;
	}

	[Fact]
	public void SoundDownFromDefaultsShowsSavesAndSetsVolume() {
		Assert.Equal("Русский", Text("langSetText"));
		Step("Sound-_Btn");
		Assert.Equal("90%", Text("soundSetText"));
		Assert.Equal(0.9f, Find("btnSound").GetComponent<AudioSource>().volume, 3);
		Assert.Equal(90, PlayerPrefs.GetInt("SOUND_SET"));
	}

	[Fact]
	public void NavigationFiresOnReleaseWithPressedLookAndClick() {
		Transform play = Find("Play_Btn").transform;
		Vector3 rest = play.localScale;
		Scenes.Press("Play_Btn");
		Assert.True(Canvas().GetBool("playBtnOff"));
		Assert.False(Canvas().GetBool("toMode"));
		Assert.Equal(new Vector3(rest.x * 0.93f, rest.y * 0.93f, 1), play.localScale);
		Scenes.Release("Play_Btn");
		Assert.True(Canvas().GetBool("toMode"));
		Assert.False(Canvas().GetBool("playBtnOff"));
		Assert.Equal(rest, play.localScale);
		Assert.True(Find("btnSound").GetComponent<AudioSource>().isPlaying);

		Step("ToMenu_Btn");
		Assert.False(Canvas().GetBool("toMode"));
		Step("Sett_Btn");
		Assert.True(Canvas().GetBool("toSett"));
		Step("Back_Btn");
		Assert.False(Canvas().GetBool("toSett"));
		Step("SinglePlay_Btn");
		Assert.Equal("MenuLevels", World.sceneName);
	}

	[Fact]
	public void SettingsStartFromSavedValuesAndChangesAreSavedForTheLevelMenu() {
		PlayerPrefs.SetInt("LANG_SET", 3);
		PlayerPrefs.SetInt("SOUND_SET", 50);
		PlayerPrefs.SetInt("MUSIC_SET", 20);
		PlayerPrefs.SetInt("ANTILAG_SET", 1);
		Scenes.Open("Menu");
		Assert.Equal("Français", Text("langSetText"));
		Assert.Equal("Paramètres", Text("settText"));
		Assert.Equal("50%", Text("soundSetText"));
		Assert.Equal(0.2f, Find("music").GetComponent<AudioSource>().volume, 3);
		Assert.True(Shown("antiLagCheck"));

		Step("Music+_Btn", "Lang+_Btn", "AntiLag_Btn");
		Assert.Equal("30%", Text("musicSetText"));
		Assert.Equal("30%", Text("musicSetText copy"));
		Assert.Equal(0.3f, Find("music").GetComponent<AudioSource>().volume, 3);
		Assert.Equal("Deutsch", Text("langSetText"));
		Assert.Equal("Einstellungen", Text("settText copy"));
		Assert.False(Shown("antiLagCheck"));
		Assert.Equal(30, PlayerPrefs.GetInt("MUSIC_SET"));
		Assert.Equal(4, PlayerPrefs.GetInt("LANG_SET"));
		Assert.Equal(0, PlayerPrefs.GetInt("ANTILAG_SET"));

		Step("SinglePlay_Btn", "Sett_Btn");
		Assert.Equal("30%", Text("musicSetText"));
		Assert.Equal("50%", Text("soundSetText"));
		Assert.Equal("Deutsch", Text("langSetText"));
		Assert.False(Shown("antiLagCheck"));
	}

	[Fact]
	public void BackdropLayersAndSnowScrollEachPhysicsStep() {
		speedBackgroundMenu backdrop = Script<speedBackgroundMenu>();
		Vector2 first = backdrop.backgrounds[1].GetComponent<MeshRenderer>().material.mainTextureOffset;
		Vector2 second = backdrop.backgrounds1[1].GetComponent<MeshRenderer>().material.mainTextureOffset;
		Vector2 snow = Find("snowing").GetComponent<MeshRenderer>().material.mainTextureOffset;
		Scenes.Frames(10);
		Vector2 first1 = backdrop.backgrounds[1].GetComponent<MeshRenderer>().material.mainTextureOffset;
		Vector2 second1 = backdrop.backgrounds1[1].GetComponent<MeshRenderer>().material.mainTextureOffset;
		Assert.Equal(first.x + 10 * backdrop.speed[1] / 1000, first1.x, 4);
		Assert.Equal(first.y, first1.y);
		Assert.Equal(second.x + 10 * backdrop.speed1[1] / 1000, second1.x, 4);
		Assert.Equal(second.y + 10 * backdrop.speed1[1] / 1000, second1.y, 4);
		Assert.Equal(snow.y + 1, Find("snowing").GetComponent<MeshRenderer>().material.mainTextureOffset.y, 4);
	}

	[Fact]
	public void VolumesStayWithinZeroAndHundred() {
		Step("Sound+_Btn");
		Assert.Equal("100%", Text("soundSetText"));
		for (int i = 0; i < 11; i++) {
			Step("Music-_Btn");
		}
		Assert.Equal("0%", Text("musicSetText"));
		Assert.Equal(0, Find("music").GetComponent<AudioSource>().volume);
		Assert.Equal(0, PlayerPrefs.GetInt("MUSIC_SET"));
	}

	[Fact]
	public void LanguageWrapsBothWays() {
		Step("Lang-_Btn", "Lang-_Btn");
		Assert.Equal("Deutsch", Text("langSetText"));
		Assert.Equal("Sprache", Text("langText"));
		Step("Lang+_Btn");
		Assert.Equal("English", Text("langSetText"));
		Assert.Equal("Setting", Text("settText"));
		Assert.Equal(0, PlayerPrefs.GetInt("LANG_SET"));
	}

	[Fact]
	public void OneFingerActsAsTheMouseAndASecondFingerCancels() {
		Step("touch:Sound-_Btn");
		Assert.Equal("90%", Text("soundSetText"));
		Assert.True(Find("btnSound").GetComponent<AudioSource>().isPlaying);

		Vector3 button = Find("Sound-_Btn").transform.position;
		Vector3 other = Find("Play_Btn").transform.position;
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended }) {
			Input.SetTouches(new Touch { position = button, phase = phase }, new Touch { position = other, phase = phase });
			Scenes.Frames(1);
		}
		Assert.Equal("90%", Text("soundSetText"));
		Assert.False(Canvas().GetBool("toMode"));
	}

	[Fact]
	public void ReleaseOverAnotherButtonFiresNothing() {
		Scenes.Press("Sound-_Btn");
		Scenes.Release("Music-_Btn");
		Scenes.Press("Lang+_Btn", true);
		Scenes.Release("Music-_Btn", true);
		Assert.Equal("100%", Text("soundSetText"));
		Assert.Equal("100%", Text("musicSetText"));
		Assert.Equal("Русский", Text("langSetText"));
		Assert.Equal(new Vector3(1, 1, 1), Find("Sound-_Btn").transform.localScale);
	}
}
