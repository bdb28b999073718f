/*
 * Drives the bike shop of the MenuLevels scene with button steps and checks the saved coins and
 * upgrade levels, the labels, the tints and which objects are shown. OpenShop writes its four keys
 * before the scene opens, and with MOTO_SHOP set to 1 the scene starts on the shop rather than the
 * level list. Any key a test sets before OpenShop, such as an upgrade level, is left as it is.
 * Prices, caps and gates are checked against fixed numbers the tests expect, not worked out here.
 */
using UnityEngine;
using Xunit;

public class BikeShopTests : SceneTest {

	/// <summary>
	/// LVL and LVL_STARSS are written even when zero, so the shop never reads a value left from the
	/// test's own earlier setup of those keys.
	/// </summary>
	static void OpenShop(int coins, int lvl = 0, int bonusStars = 0) {
		PlayerPrefs.SetInt("COIN", coins);
		PlayerPrefs.SetInt("LVL", lvl);
		PlayerPrefs.SetInt("LVL_STARSS", bonusStars);
		PlayerPrefs.SetInt("MOTO_SHOP", 1);
		Scenes.Open("MenuLevels");
	}

	/// <summary>
	/// Takes the first SpriteRenderer under the bike. The tests expect it black while the bike's
	/// star gate is shut and white once it is open.
	/// </summary>
	static Color Tint(string bike) {
		return Find(bike).GetComponentInChildren<SpriteRenderer>().color;
	}

	/// <summary>
	/// With no stars, bike2 and bike3 show gates of 35 and 70 and hide Play and the upgrades. bike4
	/// has no star gate but its own text, and each arrow hides at its end of the four bikes.
	/// </summary>
	[Fact]
	public void BikeArrowsStepThroughBikesAndTheirStarGates() {
		OpenShop(0);
		Assert.True(Shown("bike1"));
		Assert.False(Shown("PrevBike_Btn"));
		Step("NextBike_Btn");
		Assert.False(Shown("bike1"));
		Assert.True(Shown("bike2"));
		Assert.Equal(Color.black, Tint("bike2"));
		Assert.True(Shown("starBike"));
		Assert.Equal("0/35", Text("starBikeText"));
		Assert.False(Shown("PlayLvl_Btn"));
		Assert.False(Shown("advMenu"));
		Assert.True(Shown("season2Lvl"));
		Step("NextBike_Btn");
		Assert.Equal("0/70", Text("starBikeText"));
		Step("NextBike_Btn");
		Assert.True(Shown("bike4"));
		Assert.True(Shown("textBike4"));
		Assert.False(Shown("starBike"));
		Assert.False(Shown("advMenu"));
		Assert.False(Shown("NextBike_Btn"));
		Step("PrevBike_Btn", "PrevBike_Btn", "PrevBike_Btn");
		Assert.True(Shown("bike1"));
		Assert.True(Shown("advMenu"));
	}

	[Fact]
	public void OpenBikeIsWhiteWithPlayAndUpgrades() {
		OpenShop(0, 12, 3);
		Step("NextBike_Btn");
		Assert.Equal(Color.white, Tint("bike2"));
		Assert.False(Shown("starBike"));
		Assert.True(Shown("PlayLvl_Btn"));
		Assert.True(Shown("advMenu"));
	}

	[Fact]
	public void BuyingAnUpgradePaysSavesAndEasesTheCounter() {
		OpenShop(10000);
		Step("SpeedUp_Btn");
		Assert.Equal(9700, PlayerPrefs.GetInt("COIN"));
		Assert.Equal(1, PlayerPrefs.GetInt("SPEED_LVL_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("SPEED_LVL_BUY_1"));
		Assert.Equal("2/10", Text("SpeedLevel"));
		Assert.Equal("400", Text("SpeedPriceText"));
		// Right after the purchase the counter is expected between the old and new totals. The 200
		// frames let it settle on the saved 9700.
		int shown = int.Parse(Text("coinText"));
		Assert.InRange(shown, 9701, 9999);
		Scenes.Frames(200);
		Assert.Equal("9700", Text("coinText"));

		// First rotation, grip and suspension levels cost 450, 600 and 900, and suspension is
		// saved under the MASS keys.
		Step("RotationUp_Btn", "TireGripUp_Btn", "SuspUp_Btn");
		Assert.Equal(9700 - 450 - 600 - 900, PlayerPrefs.GetInt("COIN"));
		Assert.Equal(1, PlayerPrefs.GetInt("SPEED_ROT_LVL_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("WHEEL_LVL_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("MASS_LVL_1"));
	}

	[Fact]
	public void PriceGrowsWithLevelAndSeason() {
		PlayerPrefs.SetInt("SPEED_LVL_2", 4);
		PlayerPrefs.SetInt("SPEED_LVL_BUY_2", 4);
		OpenShop(5000, 20, 2);
		Assert.Equal("2100", Text("SpeedPriceText"));
		Step("SpeedUp_Btn");
		Assert.Equal(5000 - 2100, PlayerPrefs.GetInt("COIN"));
		Assert.Equal("6/10", Text("SpeedLevel"));
		Assert.Equal("2400", Text("SpeedPriceText"));
		Assert.Equal(Color.white, Find("SpeedPriceText").GetComponent<TextMesh>().color);
	}

	[Fact]
	public void DownKeepsTheCoinsAndTheRaiseBackIsFree() {
		OpenShop(1000);
		Step("SpeedUp_Btn", "SpeedDown_Btn");
		Assert.Equal(0, PlayerPrefs.GetInt("SPEED_LVL_1"));
		Assert.Equal(700, PlayerPrefs.GetInt("COIN"));
		Assert.True(Shown("SpeedArrUp"));
		Assert.False(Shown("SpeedPrice"));
		Step("SpeedUp_Btn");
		Assert.Equal(1, PlayerPrefs.GetInt("SPEED_LVL_1"));
		Assert.Equal(700, PlayerPrefs.GetInt("COIN"));
		Assert.True(Shown("SpeedPrice"));
	}

	[Fact]
	public void LevelSixNeedsPremiumAndNineIsTheCap() {
		PlayerPrefs.SetInt("SPEED_LVL_1", 6);
		PlayerPrefs.SetInt("SPEED_LVL_BUY_1", 6);
		PlayerPrefs.SetInt("MASS_LVL_1", 9);
		PlayerPrefs.SetInt("MASS_LVL_BUY_1", 9);
		OpenShop(100000);
		Assert.True(Shown("SpeedBlock"));
		Step("SpeedUp_Btn");
		Assert.True(Anim("toBuyPrem"));
		Assert.Equal(6, PlayerPrefs.GetInt("SPEED_LVL_1"));
		Assert.Equal(100000, PlayerPrefs.GetInt("COIN"));

		Assert.True(Shown("SuspMax"));
		Assert.Equal("10/10", Text("SuspLevel"));
		Step("SuspUp_Btn");
		Assert.Equal(9, PlayerPrefs.GetInt("MASS_LVL_1"));
		Assert.Equal(100000, PlayerPrefs.GetInt("COIN"));
	}

	[Fact]
	public void TooFewCoinsOpenTheBuyWindowAndCloseShutsIt() {
		OpenShop(299);
		Assert.Equal(Color.red, Find("SpeedPriceText").GetComponent<TextMesh>().color);
		Step("SpeedUp_Btn");
		Assert.True(Anim("toBuyWindow"));
		Assert.Equal(0, PlayerPrefs.GetInt("SPEED_LVL_1"));
		Step("ToLvl_Btn", "lvl5");
		Assert.True(Anim("toBuyPrem"));
		Step("CloseBuyWindow_Btn");
		Assert.False(Anim("toBuyWindow"));
		Assert.False(Anim("toBuyPrem"));
	}

	/// <summary>
	/// The warning appears exactly when the coins reach 300, the lowest of the first upgrade prices
	/// 300, 450, 600 and 900.
	/// </summary>
	[Theory]
	[InlineData(299, false)]
	[InlineData(300, true)]
	public void WarningShowsWhenAnUpgradeIsAffordable(int coins, bool warning) {
		OpenShop(coins);
		Assert.Equal(warning, Shown("warning"));
	}

	[Fact]
	public void ShopButtonOpensTheCoinShop() {
		OpenShop(0);
		Step("Shop_Btn");
		Assert.True(Shown("MenuShop"));
		Assert.False(Shown("menu2"));
	}
}
