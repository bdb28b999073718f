/*
 * Covers coin rewards from a rewarded video, in-app purchases through Store, and banner and
 * interstitial ads in MenuLevels. Outcomes are judged from saved keys and from lines printed to
 * the captured console. Count tallies exact occurrences of a printed line, so a test can tell how
 * many times an ad or purchase went through. A purchase completes only after Store.Approve, and
 * each approval covers one purchase.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

public class StoreAndAdsTests : SceneTest {

	static void Open(int lvl = 0) {
		PlayerPrefs.SetInt("LVL", lvl);
		Scenes.Open("MenuLevels");
	}

	/// <summary>
	/// The line is escaped first, so the brackets in prefixes such as [ads] match literally instead
	/// of as a regex character class.
	/// </summary>
	int Count(string line) {
		return Regex.Matches(output.ToString(), Regex.Escape(line)).Count;
	}

	[Fact]
	public void FinishedVideoCreditsCoinsAndTheCounterEasesUp() {
		Open();
		Step("GetCoins_Btn");
		Assert.Equal(1, Count("[ads] video rewardedVideo shown"));
		Assert.Equal(1000, PlayerPrefs.GetInt("COIN"));
		Assert.InRange(int.Parse(Text("coinText")), 1, 999);
		Scenes.Frames(200);
		Assert.Equal("1000", Text("coinText"));
	}

	[Theory]
	[InlineData(15, 1000)]
	[InlineData(16, 2000)]
	[InlineData(31, 4000)]
	[InlineData(46, 8000)]
	public void RewardGrowsWithTheLevelBand(int lvl, int reward) {
		PlayerPrefs.SetInt("COIN", 5);
		Open(lvl);
		Step("GetCoins_Btn");
		Assert.Equal(5 + reward, PlayerPrefs.GetInt("COIN"));
	}

	[Theory]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void UnfinishedVideoCreditsNothing(ShowResult result) {
		Advertisement.viewerResult = result;
		Open();
		Step("GetCoins_Btn");
		Assert.Equal(1, Count("[ads] video rewardedVideo shown"));
		Assert.False(PlayerPrefs.HasKey("COIN"));
	}

	[Fact]
	public void ButtonWorksAgainAfterNoVideoWasLoaded() {
		Advertisement.ready = false;
		Open();
		Step("GetCoins_Btn");
		Assert.Equal(0, Count("[ads] video"));
		Assert.False(PlayerPrefs.HasKey("COIN"));
		Advertisement.ready = true;
		Step("GetCoins_Btn");
		Assert.Equal(1, Count("[ads] video rewardedVideo shown"));
		Assert.Equal(1000, PlayerPrefs.GetInt("COIN"));
	}

	[Fact]
	public void UnpaidPurchasesChangeNothing() {
		Open();
		Step("BuyCoins1_Btn", "BuyCoins2_Btn", "BuyPremium_Btn");
		Assert.Equal(1, Count("Purchase of coins_100000 failed: unpaid"));
		Assert.Equal(1, Count("Purchase of coins_1000000 failed: unpaid"));
		Assert.Equal(1, Count("Purchase of premium failed: unpaid"));
		Assert.False(PlayerPrefs.HasKey("COIN"));
		Assert.False(PlayerPrefs.HasKey("FULL"));
		Assert.Equal("MenuLevels", World.sceneName);
	}

	[Fact]
	public void ApprovedCoinPacksAreCredited() {
		Open();
		Store.Approve();
		Step("BuyCoins1_Btn");
		Assert.Equal(100000, PlayerPrefs.GetInt("COIN"));
		Store.Approve();
		Step("BuyCoins2_Btn");
		Assert.Equal(1100000, PlayerPrefs.GetInt("COIN"));
	}

	[Fact]
	public void ApprovedPremiumUnlocksAndReloads() {
		Open();
		Assert.True(Shown("btnFull"));
		GameObject first = World.objects[0];
		Store.Approve();
		Step("BuyPremium_Btn");
		Assert.True(first == null);
		Assert.Equal(1, PlayerPrefs.GetInt("FULL"));
		Assert.Equal(45, PlayerPrefs.GetInt("LVL"));
		Assert.Equal(225, PlayerPrefs.GetInt("LVL_STARSS"));
		Assert.Equal(1, Count("[admob] banners removed"));
		Assert.True(Shown("btnFull2"));
		Assert.False(Shown("btnFull"));
		Assert.True(Shown("season3Lvl"));
	}

	[Fact]
	public void OwnedPremiumOpensUpperLevelsAndBuysNothingMore() {
		PlayerPrefs.SetInt("FULL", 1);
		PlayerPrefs.SetInt("SPEED_LVL_1", 6);
		PlayerPrefs.SetInt("SPEED_LVL_BUY_1", 6);
		PlayerPrefs.SetInt("COIN", 1000);
		PlayerPrefs.SetInt("MOTO_SHOP", 1);
		Open();
		Assert.False(Shown("SpeedBlock"));
		Step("SpeedUp_Btn");
		Assert.Equal(7, PlayerPrefs.GetInt("SPEED_LVL_1"));
		Assert.Equal(100, PlayerPrefs.GetInt("COIN"));
		Step("BuyPremium_Btn");
		Assert.Equal(0, Count("[store]"));
	}

	[Fact]
	public void BannerAndInterstitialWithoutPremiumOnly() {
		Open();
		Assert.Equal(1, Count("[admob] banner defaultBanner shown"));
		Assert.True(admob.Admob.Instance().isInterstitialReady());
		PlayerPrefs.SetInt("FULL", 1);
		Scenes.Open("MenuLevels");
		Assert.Equal(1, Count("[admob] banner"));
	}

	[Fact]
	public void PlayShowsTheInterstitialOnAboutOneTapInFiveOnlyWhenLoaded() {
		int shown = 0;
		for (int i = 0; i < 200; i++) {
			PlayerPrefs.SetInt("MOTO_SHOP", 1);
			Scenes.Open("MenuLevels");
			int before = Count("[admob] interstitial shown");
			Step("PlayLvl_Btn");
			shown += Count("[admob] interstitial shown") - before;
		}
		Assert.InRange(shown, 20, 70);

		int before1 = Count("[admob] interstitial shown");
		for (int i = 0; i < 40; i++) {
			PlayerPrefs.SetInt("MOTO_SHOP", 1);
			Scenes.Open("MenuLevels");
			admob.Admob.Instance().showInterstitial();
			Step("PlayLvl_Btn");
		}
		PlayerPrefs.SetInt("FULL", 1);
		for (int i = 0; i < 40; i++) {
			PlayerPrefs.SetInt("MOTO_SHOP", 1);
			Scenes.Open("MenuLevels");
			Step("PlayLvl_Btn");
		}
		Assert.Equal(before1 + 40, Count("[admob] interstitial shown"));
	}
}
