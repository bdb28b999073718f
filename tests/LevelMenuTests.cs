/*
 * Exercises the MenuLevels scene. It covers the season picked from the saved level, the star gates
 * of seasons two and three, level buttons and paging, and the switch between the level list and
 * the bike shop. It also covers settings, the rate prompt, reset and the finish object. Each test
 * saves LVL through Open and then taps named objects, by mouse or "touch:", through Step. Results
 * are read back from saved keys, shown objects, labels, animator flags and the loaded scene name.
 * A level loads either when it is chosen and Play is pressed in the shop, or when Play is pressed
 * first and the level chosen next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelMenuTests : SceneTest {

	static void Open(int lvl) {
		PlayerPrefs.SetInt("LVL", lvl);
		Scenes.Open("MenuLevels");
	}

	/// <summary>
	/// The tests treat the sprite name as the button's state: starsN for a finished level, current
	/// for the next one and locked beyond it.
	/// </summary>
	static string Sprite(string level) {
		return Find(level).GetComponent<SpriteRenderer>().sprite.name;
	}

	[Fact]
	public void StartShowsTheSavedSeasonCoinsAndTheRequestedBikeShopOnce() {
		PlayerPrefs.SetInt("COIN", 1234);
		PlayerPrefs.SetInt("MOTO_SHOP", 1);
		Open(20);
		Assert.True(Shown("season2Back"));
		Assert.True(Shown("season2Trees"));
		Assert.True(Shown("season2Lvl"));
		Assert.False(Shown("season1Back"));
		Assert.Equal("1234", Text("coinText"));
		Assert.True(Shown("MenuMotoShop"));
		Assert.False(Shown("MenuLvl"));
		Assert.Equal(0, PlayerPrefs.GetInt("MOTO_SHOP"));
		Scenes.Open("MenuLevels");
		Assert.False(Shown("MenuMotoShop"));
	}

	/// <summary>
	/// LVL counts finished levels, and each season spans 15 of them: up to 15 is season 1, 16 to 30
	/// is season 2, 31 to 45 is season 3 and 46 onward is season 4. Only the matching back and
	/// level objects are active.
	/// </summary>
	[Theory]
	[InlineData(15, 1)]
	[InlineData(16, 2)]
	[InlineData(30, 2)]
	[InlineData(31, 3)]
	[InlineData(45, 3)]
	[InlineData(46, 4)]
	public void SeasonBandEdges(int lvl, int season) {
		Open(lvl);
		for (int s = 1; s <= 4; s++) {
			Assert.Equal(s == season, Shown("season" + s + "Back"));
			Assert.Equal(s == season, Shown("season" + s + "Lvl"));
		}
	}

	[Fact]
	public void LevelButtonsShowProgressStarsAndPagesMove() {
		PlayerPrefs.SetInt("LVL_STARS0", 3);
		PlayerPrefs.SetInt("LVL_STARS1", 1);
		Open(3);
		Assert.Equal("stars3", Sprite("lvl1"));
		Assert.Equal("stars1", Sprite("lvl2"));
		Assert.Equal("stars0", Sprite("lvl3"));
		Assert.Equal("current", Sprite("lvl4"));
		Assert.Equal("locked", Sprite("lvl5"));
		Assert.False(Find("lvl5").transform.GetChild(0).gameObject.activeSelf);
		Assert.True(Find("lvl5").transform.GetChild(1).gameObject.activeSelf);
		Assert.Equal("4/35", Text("block2Text"));
		Assert.Equal("4/70", Text("block3Text"));
		Assert.False(Shown("Prev_Btn"));

		Step("Next_Btn");
		Assert.True(Shown("season2Lvl"));
		Assert.False(Shown("season1Lvl"));
		Assert.True(Shown("Prev_Btn"));
		Step("Next_Btn", "Next_Btn");
		Assert.True(Shown("season4Lvl"));
		Assert.False(Shown("Next_Btn"));
		Step("Prev_Btn");
		Assert.True(Shown("season3Lvl"));
	}

	/// <summary>
	/// No per-level stars are stored, so LVL_STARSS alone feeds the gates. 35 opens season 2 and 70
	/// opens season 3, and a shut season 3 gate keeps showing the count against 70.
	/// </summary>
	[Theory]
	[InlineData(34, false, false)]
	[InlineData(35, true, false)]
	[InlineData(69, true, false)]
	[InlineData(70, true, true)]
	public void StarGatesOpenSeasonsTwoAndThree(int stars, bool season2, bool season3) {
		PlayerPrefs.SetInt("LVL_STARSS", stars);
		Open(1);
		Assert.Equal(season2, Shown("lvls2"));
		Assert.Equal(!season2, Shown("block2"));
		Assert.Equal(season3, Shown("lvls3"));
		if (!season3) {
			Assert.Equal(stars + "/70", Text("block3Text"));
		}
	}

	[Fact]
	public void ChoosingAnOpenLevelThenPlayLoadsIt() {
		Open(2);
		Step("lvl3");
		Assert.True(Shown("MenuMotoShop"));
		Assert.False(Shown("MenuLvl"));
		Step("PlayLvl_Btn");
		Assert.Equal("level3", World.sceneName);
	}

	[Fact]
	public void PlayFirstThenALevelLoadsItAtOnceAndLockedLevelsOfferPremium() {
		Open(2);
		Step("lvl4");
		Assert.True(Anim("toBuyPrem"));
		Step("MotoShop_Btn");
		Assert.True(Shown("MenuMotoShop"));
		Step("PlayLvl_Btn");
		Assert.True(Shown("MenuLvl"));
		Step("lvl2");
		Assert.Equal("level2", World.sceneName);
	}

	[Fact]
	public void TouchChoosesALevelAfterALockedOne() {
		Open(2);
		Step("touch:lvl5");
		Assert.True(Anim("toBuyPrem"));
		Step("touch:CloseBuyWindow_Btn", "touch:lvl1");
		Assert.False(Anim("toBuyPrem"));
		Assert.True(Shown("MenuMotoShop"));
	}

	[Fact]
	public void ToLvlAndMotoShopSwitchListsAndToMenuLoadsTheMenu() {
		Open(0);
		Step("MotoShop_Btn");
		Assert.True(Shown("MenuMotoShop"));
		Assert.False(Shown("MenuLvl"));
		Step("ToLvl_Btn");
		Assert.True(Shown("MenuLvl"));
		Assert.False(Shown("MenuMotoShop"));
		Step("ToMenu_Btn");
		Assert.Equal("Menu", World.sceneName);
	}

	[Fact]
	public void TransitionIsRefusedUntilThePreviousEnds() {
		Open(0);
		Scenes.Tap("MotoShop_Btn");
		Scenes.Tap("ToLvl_Btn");
		Scenes.Frames(15);
		Assert.True(Shown("MenuMotoShop"));
		Step("ToLvl_Btn");
		Assert.True(Shown("MenuLvl"));
	}

	[Fact]
	public void LevelTapWithALevelChosenClearsTheChoice() {
		Open(2);
		Scenes.Tap("lvl2");
		Scenes.Tap("lvl1");
		Scenes.Frames(15);
		Assert.True(Shown("MenuMotoShop"));
		Step("PlayLvl_Btn");
		Assert.Equal("MenuLevels", World.sceneName);
		Assert.True(Shown("MenuLvl"));
	}

	[Fact]
	public void SettingsPanelOpensChangesAndCloses() {
		Open(0);
		Step("Sett_Btn");
		Assert.True(Shown("MenuSett"));
		Assert.False(Shown("menu1"));
		Assert.True(Shown("backSett"));
		Assert.False(Shown("toSett"));

		Step("Sound-_Btn", "Music-_Btn", "Lang+_Btn", "AntiLag_Btn");
		Assert.Equal("90%", Text("soundSetText"));
		Assert.Equal(0.9f, Find("music").GetComponent<AudioSource>().volume, 3);
		Assert.Equal(90, PlayerPrefs.GetInt("SOUND_SET"));
		Assert.Equal(90, PlayerPrefs.GetInt("MUSIC_SET"));
		Assert.Equal(2, PlayerPrefs.GetInt("LANG_SET"));
		Assert.Equal("Українська", Text("langSetText"));
		Assert.Equal("Швидкість", Text("speedText copy"));
		Assert.Equal("Оцініть гру", Text("RateText"));
		Assert.Equal("+1000" + System.Environment.NewLine + "Безкоштовно", Text("GetCoinsFree1Text"));
		Assert.True(Shown("antiLagCheck"));
		Assert.False(Shown("snow"));
		Assert.False(Shown("snow1"));

		Step("AntiLag_Btn", "Sett_Btn");
		Assert.True(Shown("snow"));
		Assert.True(Shown("snow1"));
		Assert.False(Shown("MenuSett"));
		Assert.True(Shown("menu1"));
		Assert.True(Shown("toSett"));
	}

	[Fact]
	public void RatePromptComesEveryTenMinutesUntilRatedOrOptedOut() {
		PlayerPrefs.SetFloat("TIME_REAL", Time.time);
		Open(0);
		Step("wait:599");
		Assert.False(Anim("toRate"));
		Step("wait:1");
		Assert.True(Anim("toRate"));
		Assert.Equal(Script<MenuLevels>().timeReal, PlayerPrefs.GetFloat("TIME_REAL"));
		Step("LaterRate_Btn");
		Assert.False(Anim("toRate"));

		Step("NoShowRate_Btn", "wait:600");
		Assert.Equal(1, PlayerPrefs.GetInt("NO_SHOW_RATE"));
		Assert.True(Shown("noShowRateCheck"));
		Assert.False(Anim("toRate"));
		Step("NoShowRate_Btn");
		Assert.Equal(0, PlayerPrefs.GetInt("NO_SHOW_RATE"));
		Assert.False(Shown("noShowRateCheck"));
		Assert.True(Anim("toRate"));

		Step("RateNow_Btn", "LaterRate_Btn", "wait:600");
		Assert.Contains("[browser] open https://play.google.com/store/apps/details?id=com.gallabex.FuriousBikeTrip", output.ToString());
		Assert.False(Anim("toRate"));
	}

	[Theory]
	[InlineData("Reset_Btn")]
	[InlineData("touch:Reset_Btn")]
	public void ResetWipesTheSavedGameAndReloads(string step) {
		PlayerPrefs.SetInt("COIN", 500);
		Open(20);
		GameObject first = World.objects[0];
		Step(step);
		Assert.True(first == null);
		Assert.False(PlayerPrefs.HasKey("COIN"));
		Assert.False(PlayerPrefs.HasKey("LVL"));
		Assert.Equal("0", Text("coinText"));
		Assert.True(Shown("season1Lvl"));
	}

	[Fact]
	public void PressOnFinishWritesLateProgress() {
		Open(0);
		Step("finish");
		Assert.Equal(45, PlayerPrefs.GetInt("LVL"));
		Assert.Equal(225, PlayerPrefs.GetInt("LVL_STARSS"));
	}
}
