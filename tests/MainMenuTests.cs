using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest {

	public MainMenuTests() {
		Scenes.Open("Menu");
	}

	[Fact]
	public void SoundDownFromDefaultsShowsSavesAndSetsVolume() {
		Step("Sound-_Btn");
		Assert.Equal("90%", Text("soundSetText"));
		Assert.Equal(0.9f, Find("btnSound").GetComponent<AudioSource>().volume, 3);
		Assert.Equal(90, PlayerPrefs.GetInt("SOUND_SET"));
	}
}
