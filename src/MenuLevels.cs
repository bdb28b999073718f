/*
 * Runs the menu scene of a bike game: a level-select page, a bike shop with four upgrades for each
 * bike, a coin shop, settings and a rate prompt. All of it lives in the fields of one
 * MonoBehaviour and is saved through PlayerPrefs. Start loads saved progress, builds the button
 * and level lookups and draws every panel once. Update then turns touches and mouse clicks into
 * press flags for each button and performs the action when the release lands on the same button.
 * Actions change shared fields such as coin, season, bikeInt, the stat levels, lvlSelectName and
 * toMenuName, save them, and call ToUpdateAdv, ToUpdateLvl, ToBikeShop and ToUpdateSetting to
 * redraw. Panel changes raise Animator bools, which ToMenu, ToShop, ToUpdateSeasonLvl and
 * ToUpdateSetting1 lower again once the new panel is shown.
 */
using System;
using UnityEngine;

/// <summary>
/// Every piece of menu state is a field of this component: the handlers in Update change the fields
/// and the ToUpdate methods redraw from them, so each change has to be followed by the matching
/// redraw call.
/// </summary>
public class MenuLevels : MonoBehaviour {

	/// <summary>
	/// Start assigns this only as its last step before the ad setup, so the property stays null
	/// until this component's Start has run.
	/// </summary>
	public static MenuLevels Instance { get; set; }

	/// <summary>
	/// lvl is the highest level reached. season is 1–4 for what is shown, and lvlSeason is the season
	/// of the level page. bikeInt is 0–3 and Xprice is the price multiplier. fullVersion and
	/// noRateShow are 0 or 1.
	/// </summary>
	int lvl, speedLvl, speedRotLvl, wheelLvl, massLvl, stars, bikeInt, buyState, 
	season, lvlSeason, Xprice, soundSet, musicSet, antilagSet, langSet, coin, fullVersion, noRateShow;

	/// <summary>
	/// Base price of each upgrade, indexed 0 speed, 1 rotation, 2 tire grip and 3 mass, the same as
	/// advUpBool and advDownBool. The next step costs (base + base/3 × current level) × Xprice with
	/// integer division. For example, a base of 100 at level 2 in season 2 costs (100 + 33×2) × 3 =
	/// 498. lvlStars holds the saved star count of each finished level.
	/// </summary>
	public int[] priceAdvBike, priceBike1; int[] lvlStars;

	/// <summary>
	/// The UI objects for each stat use the same 0–3 index as priceAdvBike. Start replaces bike
	/// with the first child of each child of bikes, and ToBikeShop and ToUpdateLvl read entries 0–3
	/// of it.
	/// </summary>
	public GameObject[] advDown, advPrice, advArrUp, lvl_Btn, advMax, advBlock, bike;

	public GameObject MenuMotoShop, MenuShop, MenuLvl, advMenu, PrevBikeBtn, NextBikeBtn, PrevLvlBtn, NextLvlBtn, starBike, 
	bikes, PlayLvlBtn, warning,season1Trees, season2Trees, season3Trees, season4Trees,
	season1Back, season2Back, season3Back, season4Back, season1Lvl, season2Lvl, season3Lvl, season4Lvl, lvls2, lvls3, lvls4,
	block2,block3,block4, textBike4, antiLagCheck, noShowRateCheck, toSett, backSett, MenuSett, menu1, snow, snow1, menu2,btnFull,btnFull2;

	public SpriteRenderer fuel_Sprite;
	public SpriteRenderer[] lvl_Btn_Sprite;
	public Sprite[] lvl_Btn_spr, fuel_spr;

	public TextMesh coinText, starBikeText, block2Text, block3Text, block4Text, 
	soundSetText, musicSetText, langSetText, settText, soundText, musicText, langText, antiLagText;

	public TextMesh speedText, speedRotText, tireGripText, massText;

	public TextMesh BuyCoinsText, BuyCoins1Text, BuyCoins2Text, BuyPremiumText,PremiumText, Premium1Text, BuyWindowText,
	ShopCoinsText, GetCoinsFree0Text, GetCoinsFree1Text, GetCoinsFree2Text, SoonText, BuyPremText, BuyPremText2, PricePremText;

	public TextMesh RateText, noShowRateText, LaterRateText, NowRateText;

	public TextMesh[] advText, advTextPrice;

	/// <summary>
	/// Names the panel that ToMenu or ToShop opens next: "toMenuMotoShop", "toMenuShop" or
	/// "toMenuLvl". Each method sets it back to empty once it has opened the panel it matches.
	/// </summary>
	public string toMenuName;

	/// <summary>
	/// Selection state for starting a level. Empty means nothing is chosen. "lvlGo" means Play was
	/// pressed first, so the next level tap loads that level. "levelN" means level N was tapped
	/// first, so Play loads scene "levelN". The level-page, moto-shop and coin-shop buttons empty
	/// it.
	/// </summary>
	public string lvlSelectName;

	/// <summary>
	/// Press flags. A press over a button sets its flag. The release handler acts only if the flag
	/// is still set when the release lands on a collider with the same tag, and then clears it. For
	/// most buttons a release elsewhere also clears the flag, so a press that slides off the button
	/// does nothing.
	/// </summary>
	bool settBool, lvlBool, tim1eBool, prevBikeBool, nextBikeBool, prevLvlBool, nextLvlBool, selectBikeBool, lvlPlayBool, 
	toMainMenuBool, toMotoShopBool, toShopBool, toLvlBool, soundDownBool, soundUpBool, musicDownBool, musicUpBool, langDownBool, langUpBool, antiLagBool, getCoinsBool, buyCoins1Bool, buyCoins2Bool, buyPremiumBool, closeBuyWindowBool, rateLaterBool, noShowRateBool, rateNowBool, BannerProgressBool;

	/// <summary>
	/// Press flags for the up and down arrows of the four upgrades, indexed like priceAdvBike and
	/// created in Start.
	/// </summary>
	bool[] advUpBool, advDownBool;

	public Animator anim;
	/// <summary>
	/// Guards that are set when a panel animation starts. While animSeasonBool is true, the bike
	/// and level arrows are ignored. While animMotoShopBool is true, the level, Play, level-page
	/// and moto-shop buttons are ignored. animShopBool does the same for the coin-shop button.
	/// </summary>
	public bool animSeasonBool, animShopBool, animSettBool, animMotoShopBool;

	public RectTransform[] Btns1, Btns;
	/// <summary>
	/// Rest scale of each Btns entry, captured once in Start. A pressed button is drawn at 0.93
	/// times this in x and y, with z set to 1; for example, a rest scale of 1.2 becomes 1.116. The
	/// release puts it back to the rest scale.
	/// </summary>
	Vector3[] ScaleBtns;

	public AudioSource btnSound, music;

	public Camera camera;

	public BuyGame BGScr;

	/// <summary>
	/// While coinLerpBool is true, FixedUpdate moves the displayed count coinLerp toward coin.
	/// Callers set coinLerp to the old balance before changing coin, so the counter rolls from the
	/// old value to the new one.
	/// </summary>
	public bool coinLerpBool;
	float coinLerp;

	/// <summary>
	/// Time.time at which the rate prompt was last raised, saved under TIME_REAL. Update raises the
	/// prompt again 600 seconds later while noRateShow is 0.
	/// </summary>
	public float timeReal;

    public string bannerId, FullAdsId;
    public string VideoId;

	// Use this for initialization
	void Start () {
		// A missing LVL key reads as 0, which falls in the first season band below.
		lvl = PlayerPrefs.GetInt("LVL");

        // Language 1 is used when nothing is saved. ToUpdateLang maps 0–4 to its strings, and
        // ToUpdateSetting maps them to the language names.
        if (PlayerPrefs.HasKey("LANG_SET")) {
            langSet = PlayerPrefs.GetInt("LANG_SET");
        }
        else {
            langSet = 1;
        }

        // Volumes are stored as percentages and default to 100 when never saved. ToUpdateSetting
        // divides them by 100 for the AudioSources.
        if (PlayerPrefs.HasKey("SOUND_SET")) {
            soundSet = PlayerPrefs.GetInt("SOUND_SET");
        }
        else {
            soundSet = 100;
        }

		if (PlayerPrefs.HasKey("MUSIC_SET")) {
			musicSet = PlayerPrefs.GetInt("MUSIC_SET");
		}
		else {
			musicSet = 100;
		}


		antilagSet = PlayerPrefs.GetInt("ANTILAG_SET");// 1 - any antilag, 0 - with default effect
		noRateShow = PlayerPrefs.GetInt("NO_SHOW_RATE");

		// A missing TIME_REAL reads as 0, so the first rate prompt comes once Time.time reaches
		// 600 seconds.
		timeReal = PlayerPrefs.GetFloat("TIME_REAL");


		// The check mark for the don't-show-again option starts hidden when the saved flag is 0.
		if (noRateShow == 0) {
			noShowRateCheck.SetActive (false);
		}

		


		// Missing COIN and FULL keys read as 0, so a new player starts with no coins and without
		// the premium flag.
		coin = PlayerPrefs.GetInt("COIN");
		fullVersion = PlayerPrefs.GetInt("FULL");

		// lvlBool starts true, so the first release on a level button is accepted even without a
		// press recorded first.
		lvlBool = true;

		advUpBool = new bool[4] {false, false, false, false};
		advDownBool = new bool[4] {false, false, false, false};

		// Each TextMesh written in this class has a child TextMesh that repeats its text. Both are
		// always written together, and the same pattern recurs for every label.
		coinText.text = "" + coin;
		coinText.transform.GetChild (0).GetComponent<TextMesh> ().text = coinText.text;

		// ToUpdateLvl fills lvlStars[0..lvl-1], one entry for each of the 60 levels.
		lvlStars = new int[60];

		// Btns is one flat list of every object that gets the pressed-scale effect, in this order:
		// Btns1, then the lvl_Btn set in the inspector, then advPrice, then advDown. It is built
		// before lvl_Btn is replaced with the 60 scene buttons further down, so it holds the
		// inspector entries. For example, with 5, 10, 4 and 4 entries the groups occupy indices
		// 0–4, 5–14, 15–18 and 19–22.
		Btns = new RectTransform[Btns1.Length + lvl_Btn.Length + advDown.Length + advPrice.Length];

		for (int i = 0; i < Btns.Length; i++){
			if (i < Btns1.Length) {
				Btns [i] = Btns1 [i];
			}
			if (i >= Btns1.Length && i < Btns1.Length + lvl_Btn.Length) {
				Btns [i] = lvl_Btn [i-Btns1.Length].GetComponent<RectTransform> ();
			}
			if (i >= Btns1.Length + lvl_Btn.Length && i < Btns1.Length + lvl_Btn.Length + advPrice.Length) {
				Btns [i] = advPrice [i- (Btns1.Length + lvl_Btn.Length)].GetComponent<RectTransform> ();
			}
			if (i >= Btns1.Length + lvl_Btn.Length + advPrice.Length && i < Btns1.Length + lvl_Btn.Length + advPrice.Length + advDown.Length) {
				Btns [i] = advDown [i- (Btns1.Length + lvl_Btn.Length + advPrice.Length)].GetComponent<RectTransform> ();
			}

		}

		ScaleBtns = new Vector3 [Btns.Length];

		for(int i = 0; i < Btns.Length; i++){
			ScaleBtns [i] = Btns [i].localScale;
		}


		// Seasons are bands of 15 on lvl: up to 15 is season 1, 16–30 is 2, 31–45 is 3 and 46–60
		// is 4. A saved lvl above 60 matches no band and leaves season, lvlSeason and bikeInt at 0.
		if (lvl <= 15)
		{
			bikeInt = 0;
			
			season = 1;

			lvlSeason = 1;

			season1Trees.SetActive(true);
			season1Back.SetActive (true);

			season2Trees.SetActive(false);
			season2Back.SetActive (false);

			season3Trees.SetActive(false);
			season4Back.SetActive(false);
			season4Trees.SetActive(false);
			season3Back.SetActive(false);

			season1Lvl.SetActive (true);
			season2Lvl.SetActive (false);
			season3Lvl.SetActive (false);
			season4Lvl.SetActive(false);
			
		
		}

		if (lvl >= 16 && lvl <= 30)
		{
			bikeInt = 1;
			
			season = 2;

			lvlSeason = 2;

			season1Trees.SetActive(false);
			season1Back.SetActive (false);

			season2Trees.SetActive(true);
			season2Back.SetActive (true);

			season3Trees.SetActive(false);
			season3Back.SetActive(false);
			season4Back.SetActive(false);
			season4Trees.SetActive(false);

			season1Lvl.SetActive (false);
			season2Lvl.SetActive (true);
			season3Lvl.SetActive (false);
			season4Lvl.SetActive(false);

		}
		if (lvl >= 31 && lvl <= 45)
		{
			bikeInt = 2;
			
			season = 3;

			lvlSeason = 3;

			season1Trees.SetActive(false);
			season1Back.SetActive (false);

			season2Trees.SetActive(false);
			season2Back.SetActive (false);

			season3Trees.SetActive(true);
			season3Back.SetActive(true);
			season4Back.SetActive(false);
			season4Trees.SetActive(false);

			season1Lvl.SetActive (false);
			season2Lvl.SetActive (false);
			season3Lvl.SetActive (true);
			season4Lvl.SetActive(false);

		}
		if (lvl >= 46 && lvl <= 60)
		{
			bikeInt = 3;
			
			season = 4;

			lvlSeason = 4;

			season1Trees.SetActive(false);
			season1Back.SetActive (false);

			season2Trees.SetActive(false);
			season2Back.SetActive (false);

			season3Trees.SetActive(false);
			season3Back.SetActive(false);
			season4Back.SetActive(true);
			season4Trees.SetActive(true);
			
			season1Lvl.SetActive (false);
			season2Lvl.SetActive (false);
			season3Lvl.SetActive (false);
			season4Lvl.SetActive(true);

		}



		// A saved MOTO_SHOP of 1 opens the moto shop panel instead of the level page. The key is
		// reset to 0 at once, so this happens only on the first scene load after it was set.
		if (PlayerPrefs.GetInt("MOTO_SHOP") == 1) {
			MenuMotoShop.SetActive (true);
			MenuLvl.SetActive (false);
			toMenuName = "toMenuMotoShop";
			PlayerPrefs.SetInt("MOTO_SHOP", 0);
		}

		// bike gets one entry per child of bikes, each taken from that child's first child.
		// ToBikeShop and ToUpdateLvl index it 0–3, so bikes needs at least four children.
		bike = new GameObject [bikes.transform.childCount];

		for (int i = 0; i < bikes.transform.childCount; i++) {
			bike [i] = bikes.transform.GetChild (i).GetChild (0).gameObject;
		}

		// ToBikeShop shows the bike for the bikeInt picked from the season band. ToUpdateSetting
		// then applies language, volumes and anti-lag before the other refreshes draw their text.
		ToBikeShop ();

		ToUpdateSetting();



		// lvl_Btn is rebuilt as 60 buttons in play order. Indices 0–14 come from the children of
		// season1Lvl, and 15–29, 30–44 and 45–59 come from lvls2, lvls3 and lvls4. Each group
		// therefore needs 15 children, and index i is the button for level i as ToUpdateLvl counts
		// it.
		lvl_Btn = new GameObject [60];

		for (int i = 0; i < lvl_Btn.Length; i++) {
			if (i < 15) {
				lvl_Btn [i] = season1Lvl.transform.GetChild (i).gameObject;
			}
			if (i >= 15 && i < 30) {
				lvl_Btn [i] = lvls2.transform.GetChild (i - 15).gameObject;
			}
			if (i >= 30 && i < 45) {
				lvl_Btn [i] = lvls3.transform.GetChild (i - 30).gameObject;
			}
			if (i >= 45 && i < 60)
			{
				lvl_Btn[i] = lvls4.transform.GetChild(i - 45).gameObject;
			}
		}

		// Sized to match lvl_Btn. ToUpdateLvl fills it, so it has to run before anything reads the
		// sprites.
		lvl_Btn_Sprite = new SpriteRenderer[lvl_Btn.Length];

		// ToUpdateAdv runs first so that Xprice and the current bike's stat levels are set before
		// the warning check below. ToUpdateSeasonLvl then redraws the season and calls all three
		// refreshes again.
		ToUpdateAdv();

		ToUpdateLvl();

		ToUpdateSeasonLvl ();

		// The warning marker shows when any stat is below its cap of 9 and the coins cover the
		// next price of at least one stat. For example, with 500 coins, Xprice 1 and a speed base
		// of 300 at level 0, the price is 300 and the marker shows. The check looks only at
		// prices, not at the premium limit from level 6 up.
		if (speedLvl < 9 || speedRotLvl < 9 || wheelLvl < 9 || massLvl < 9) {
			if (coin >= (priceAdvBike [0] + (priceAdvBike [0] / 3) * speedLvl) * Xprice || 
				coin >= (priceAdvBike [1] + (priceAdvBike [1] / 3) * speedRotLvl) * Xprice ||
				coin >= (priceAdvBike [2] + (priceAdvBike [2] / 3) * wheelLvl) * Xprice ||
				coin >= (priceAdvBike [3] + (priceAdvBike [3] / 3) * massLvl) * Xprice) {
				warning.SetActive (true);
			}
				else {
				warning.SetActive (false);
			}
		}
		else {
			warning.SetActive (false);
		}
		// The instance is published only after every panel has been drawn.
		Instance = this;
		// Initialises the AdMob banner and interstitial units from the inspector IDs and starts
		// loading an interstitial, which ShowFull shows later if it has loaded.
		admob.Admob.Instance().initAdmob(bannerId, FullAdsId);
        admob.Admob.Instance().loadInterstitial();

		// Only players without the premium flag see the banner; BuyFull removes it.
		if (fullVersion == 0) {
			ShowBanner();
		}

    }
	
	/// <summary>
	/// Places the banner at the top centre. The 5 and the name are passed to the ad library as they
	/// stand.
	/// </summary>
	public void ShowBanner(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 5, "defaultBanner");    
    }

    /// <summary>
    /// Shows an interstitial only if one has finished loading. Otherwise the call does nothing, and
    /// no retry is made here.
    /// </summary>
    public void ShowFull(){
        if(admob.Admob.Instance().isInterstitialReady()){
            admob.Admob.Instance().showInterstitial();
        }
    }

	/// <summary>
	/// Uses the placement "rewardedVideo". If no ad is ready, nothing is shown. Either way
	/// BannerProgressBool is cleared, so the button works again.
	/// </summary>
	public void ShowRewardedAd()
	{
		if (UnityEngine.Advertisements.Advertisement.IsReady("rewardedVideo"))
		{
			var options = new UnityEngine.Advertisements.ShowOptions { resultCallback = HandleShowResult };
			UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
		}
		BannerProgressBool = false;
	}

	/// <summary>
	/// Result callback for the rewarded video. Only a finished view pays out, and the amount
	/// depends on the level band: 1000 coins up to level 15, 2000 for 16–30, 4000 for 31–45 and
	/// 8000 for 46–60. A skipped or failed view only logs. For example, at lvl 20 a balance of 500
	/// becomes 2500.
	/// </summary>
	void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
	{
		switch (result)
		{
			case UnityEngine.Advertisements.ShowResult.Finished:
				Debug.Log("Player Gains +1000 coins");
				// Starts the counter animation from the balance before the reward.
				coinLerp = coin;
				if (lvl <= 15) {
					coin  += 1000;
				}
				if (lvl >= 16 && lvl <= 30) {
					coin  += 2000;
				}
				if (lvl >= 31 && lvl <= 45) {
					coin  += 4000;
				}
				if (lvl >= 46 && lvl <= 60)
				{
					coin += 8000;
				}
				// CoinUpdate starts the counter animation, the new balance is saved, and
				// ToUpdateAdv recolours the upgrade prices because more of them may now be
				// affordable.
				CoinUpdate();
				PlayerPrefs.SetInt("COIN", coin);
				ToUpdateAdv();
				break;
			case UnityEngine.Advertisements.ShowResult.Skipped:
				Debug.Log("Player did not fully watch the ad");
				break;
			case UnityEngine.Advertisements.ShowResult.Failed:
				Debug.Log("Player failed to launch the ad ?Internet?");
				break;
		}
	}

	/// <summary>
	/// Each frame handles the timed rate prompt, single-finger touches, and mouse button down and
	/// up. Both input paths use the same two-step model. A press over a tagged collider sets that
	/// button's flag and shrinks the button. A release over the same tag runs the action if the
	/// flag is still set. The two paths repeat the same handlers, so a change to one button's
	/// behaviour has to be made in both for touch and mouse to match.
	/// </summary>
	void Update () {

			// Raises the rate prompt once 600 seconds of Time.time have passed since timeReal,
			// then saves the new time so the next prompt comes 600 seconds later. Setting
			// noRateShow to 1 stops it.
			if (noRateShow == 0 && Time.time >= 600f + timeReal) {
				anim.SetBool ("toRate", true);
				timeReal = Time.time;
				PlayerPrefs.SetFloat ("TIME_REAL", timeReal);
			}

		// The main camera turns each touch into a world point, which is ray-cast into 2D physics.
		// The tag and name of the hit collider identify the button.
		for(int i = 0; i < Input.touchCount; ++ i){
			Vector2 pos = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
			RaycastHit2D ray = Physics2D.Raycast (pos, Input.GetTouch(i).position ,0);

			
			// Only single-finger input is handled; with two or more touches nothing below runs.
			if (Input.touchCount <= 1) {
					// j runs from 0 to 75 so that level buttons named "lvl"+j and scenes named
					// "level"+j can be matched by number. Every other handler in this loop also
					// runs on each pass, but acts once per release because it clears its flag
					// after acting.
					for (int j = 0; j <= 75; j++) {
					// Began, Stationary and Moved all count as a press: the button under the
					// finger is drawn pressed and its flag is set.
					if (Input.GetTouch (i).phase == TouchPhase.Stationary || Input.GetTouch (i).phase == TouchPhase.Began || Input.GetTouch (i).phase == TouchPhase.Moved) {

							// Every Btns entry whose tag equals the hit tag shrinks to 93% of its
							// rest scale, and all others return to rest scale, so the pressed look
							// follows the finger. No name check is made here, so all entries that
							// share the tag shrink together.
							for (int k = 0; k < Btns.Length; k++) {

								if (ray.collider && Btns [k].gameObject.tag == ray.collider.tag) {
									Btns [k].localScale = new Vector3 (ScaleBtns [k].x * 0.93f, ScaleBtns [k].y * 0.93f, 1f);
								}
								else {
									Btns [k].localScale = ScaleBtns [k];
								}
							}

							//MenuMotoShop
							if (ray.collider && ray.collider.tag == "PlayLvl_Btn") {
								lvlPlayBool = true;
							}

							// The level flag is set only when the hit object is named "lvl"
							// followed by a j from 0 to 75.
							if (ray.collider && ray.collider.tag == "Lvl_Btn" && ray.collider.gameObject.name == "lvl" + j) {
								lvlBool = true;
							}
							if (ray.collider && ray.collider.tag == "SpeedUp_Btn") {
								advUpBool [0] = true;
							}
							// Writes LVL 45 and LVL_STARSS 225, the same values BuyFull writes.
							// Only Start reads LVL, so the new level shows once the scene loads
							// again.
							if (ray.collider && ray.collider.tag == "finish") {
								PlayerPrefs.SetInt("LVL", 45);
								PlayerPrefs.SetInt("LVL_STARSS",225);
							}
							if (ray.collider && ray.collider.tag == "SpeedDown_Btn") {
								advDownBool [0] = true;
							}
							if (ray.collider && ray.collider.tag == "RotationUp_Btn") {
								advUpBool [1] = true;
							}
							if (ray.collider && ray.collider.tag == "RotationDown_Btn") {
								advDownBool [1] = true;
							}
							if (ray.collider && ray.collider.tag == "TireGripUp_Btn") {
								advUpBool [2] = true;
							}
							if (ray.collider && ray.collider.tag == "TireGripDown_Btn") {
								advDownBool [2] = true;
							}
							if (ray.collider && ray.collider.tag == "SuspUp_Btn") {
								advUpBool [3] = true;
							}
							if (ray.collider && ray.collider.tag == "SuspDown_Btn") {
								advDownBool [3] = true;
							}

							if (ray.collider && ray.collider.tag == "Reset_Btn") {
								Application.LoadLevel (Application.loadedLevel);
								PlayerPrefs.DeleteAll ();
							}

							//MenuLvl
							if (ray.collider && ray.collider.tag == "ToLvl_Btn") {
								toLvlBool = true;
							}
							if (ray.collider && ray.collider.tag == "MotoShop_Btn") {
								toMotoShopBool = true;
							}
							if (ray.collider && ray.collider.tag == "Shop_Btn") {
								toShopBool = true;
							}
							if (ray.collider && ray.collider.tag == "CloseBuyWindow_Btn") {
								closeBuyWindowBool = true;
							}

							if (ray.collider && ray.collider.tag == "PrevBike_Btn") {
								prevBikeBool = true;
							}
							if (ray.collider && ray.collider.tag == "NextBike_Btn") {
								nextBikeBool = true;
							}
							if (ray.collider && ray.collider.tag == "Prev_Btn") {
								prevLvlBool = true;
							}
							if (ray.collider && ray.collider.tag == "Next_Btn") {
								nextLvlBool = true;
							}
							if (ray.collider && ray.collider.tag == "SelectBike_Btn") {
								selectBikeBool = true;
							}
							if (ray.collider && ray.collider.tag == "ToMenu_Btn") {
								toMainMenuBool = true;
							}
							if (ray.collider && ray.collider.tag == "Sett_Btn") {
								settBool = true;
							}
							if (ray.collider && ray.collider.tag == "GetCoins_Btn") {
								getCoinsBool = true;
							}
							if (ray.collider && ray.collider.tag == "Sound-_Btn") {
								soundDownBool = true;
							}
							if (ray.collider && ray.collider.tag == "Sound+_Btn") {
								soundUpBool = true;
							}
							if (ray.collider && ray.collider.tag == "Music-_Btn") {
								musicDownBool = true;
							}
							if (ray.collider && ray.collider.tag == "Music+_Btn") {
								musicUpBool = true;
							}
							if (ray.collider && ray.collider.tag == "Lang-_Btn") {
								langDownBool = true;
							}
							if (ray.collider && ray.collider.tag == "Lang+_Btn") {
								langUpBool = true;
							}
							if (ray.collider && ray.collider.tag == "AntiLag_Btn") {
								antiLagBool = true;
							}
							if (ray.collider && ray.collider.tag == "BuyCoins1_Btn") {
								buyCoins1Bool = true;
							}
							if (ray.collider && ray.collider.tag == "BuyCoins2_Btn") {
								buyCoins2Bool = true;
							}
							if (ray.collider && ray.collider.tag == "BuyPremium_Btn") {
								buyPremiumBool = true;
							}

							if (ray.collider && ray.collider.tag == "LaterRate_Btn") {
								rateLaterBool = true;
							}
							if (ray.collider && ray.collider.tag == "RateNow_Btn") {
								rateNowBool = true;
							}
							if (ray.collider && ray.collider.tag == "NoShowRate_Btn") {
								noShowRateBool = true;
							}

						}
					

					// A lifted finger is the release. Buttons return to rest scale, the click
					// sound plays for entries that share the hit tag, and the handlers below act
					// on the flags set during the press.
					if (Input.GetTouch (i).phase == TouchPhase.Ended) {

						for (int k = 0; k < Btns.Length; k++) {

							if (ray.collider && Btns [k].gameObject.tag == ray.collider.tag) {
								Btns [k].localScale = ScaleBtns [k];
								btnSound.Play ();
							}
							else {
								Btns [k].localScale = ScaleBtns [k];
							}
						}

						//MenuMotoShop
						if (ray.collider && ray.collider.tag == "PlayLvl_Btn") {
							// Play button. With nothing selected it records "lvlGo" and moves to
							// the level page, so the next level tap starts that level. With a
							// level already recorded as "levelN" it loads that scene. Any release
							// that does not land on Play sets lvlPlayBool back to true.
							if (lvlPlayBool) {
								if (lvlSelectName == string.Empty) {
									if (!animMotoShopBool) {
										lvlSelectName = "lvlGo";


										anim.SetBool ("toMotoShop", true);

										toMenuName = "toMenuLvl";

										// The shop switches back to the bike of the season whose
										// levels were on show.
										bikeInt = lvlSeason - 1;
										warning.SetActive (false);
										lvlPlayBool = false;

										animMotoShopBool = true;

									}
								}
								else if (lvlSelectName == "level" + j) {
									Application.LoadLevel (lvlSelectName);
									lvlPlayBool = false;
								}
							}

						}
						else {
							lvlPlayBool = true;
						}
						
						//Lvl's
						if (ray.collider && ray.collider.tag == "Lvl_Btn" && ray.collider.gameObject.name == "lvl" + j) {
							// Button for level j. It responds only when j is at most lvl + 1; for
							// example, with lvl 5, buttons lvl0 to lvl6 respond and lvl7 opens the
							// premium window instead. With no selection, the level is recorded and
							// the moto shop opens. After Play was pressed first, the level loads.
							// If another level is already recorded, the selection is cleared.
							if (lvlBool) {
								if (lvl + 1 >= j) {

									if (lvlSelectName == string.Empty) {
										if (!animMotoShopBool) {
											lvlSelectName = "level" + j;

											anim.SetBool ("toMotoShop", true);

											toMenuName = "toMenuMotoShop";


											bikeInt = lvlSeason - 1;

											animMotoShopBool = true;
											warning.SetActive (false);

										}
									}
									else if (lvlSelectName == "lvlGo") {
										Application.LoadLevel ("level" + j);

									}
									else {
										lvlSelectName = string.Empty;
									}
								}
								else {
									anim.SetBool ("toBuyPrem", true);
								}

								lvlBool = false;
							}
						}


						//MenuLvl
						if (ray.collider && ray.collider.tag == "ToLvl_Btn") {
							// Level-page button. It clears any pending selection and moves to the
							// level panel through the toMotoShop animation, and toMenuName tells
							// ToMenu which panel to show.
							if (toLvlBool) {
								if (!animMotoShopBool) {
									lvlSelectName = string.Empty;

									anim.SetBool ("toMotoShop", true);

									toMenuName = "toMenuLvl";
									warning.SetActive (false);

									animMotoShopBool = true;

									toLvlBool = false;
								}
							}
						}
						else {
							toLvlBool = false;
						}
						// Moto-shop button. It clears the selection and shows the bike that
						// matches the level season on view.
						if (ray.collider && ray.collider.tag == "MotoShop_Btn") {
							if (toMotoShopBool) {
								if (!animMotoShopBool) {
									lvlSelectName = string.Empty;

									anim.SetBool ("toMotoShop", true);

									toMenuName = "toMenuMotoShop";

									bikeInt = lvlSeason - 1;
									warning.SetActive (false);

									animMotoShopBool = true;

									toMotoShopBool = false;

								}
							}
						}
						else {
							toMotoShopBool = false;
						}
						// Coin-shop button. It opens the shop through its own animation flag and
						// guard, and closes any open not-enough-coins window.
						if (ray.collider && ray.collider.tag == "Shop_Btn") {
							if (toShopBool) {
								if (!animShopBool) {
									lvlSelectName = string.Empty;

									anim.SetBool ("toShop", true);

									toMenuName = "toMenuShop";

									bikeInt = lvlSeason - 1;
									warning.SetActive (false);
									anim.SetBool ("toBuyWindow", false);

									animShopBool = true;

									toShopBool = false;
								}
							}
						}
						else {
							toShopBool = false;
						}
						// Closes both the not-enough-coins window and the premium window.
						if (ray.collider && ray.collider.tag == "CloseBuyWindow_Btn") {
							if (closeBuyWindowBool) {

								anim.SetBool ("toBuyWindow", false);
								anim.SetBool ("toBuyPrem", false);

								closeBuyWindowBool = false;
							}

						}
						else {
							closeBuyWindowBool = false;
						}

						// Speed up arrow. Each stat keeps two saved levels per bike, keyed with
						// suffix bikeInt + 1 (1–4): SPEED_LVL_n is the level in use and
						// SPEED_LVL_BUY_n is the highest level paid for. Below the paid level a
						// step up is free. At or above it, the step deducts the price or opens the
						// not-enough-coins window, and from level 6 on it needs premium. Example:
						// paid 5 and lowered to 3, the arrow moves 3→4→5 for free, charges for
						// 5→6, and needs premium for 6→7.
						if (ray.collider && ray.collider.tag == "SpeedUp_Btn") {
							if (advUpBool [0]) {
								if (speedLvl < 9) {
									if (speedLvl >= PlayerPrefs.GetInt ("SPEED_LVL_BUY_" + (bikeInt + 1))) {
										if (speedLvl >= 6 && fullVersion == 0) {
											anim.SetBool ("toBuyPrem", true);
										}
										if (speedLvl < 6 || fullVersion == 1) {
											if (coin >= (priceAdvBike [0] + (priceAdvBike [0] / 3) * speedLvl) * Xprice) {
												coinLerp = coin;
												// The price uses the level before the increment,
												// which is the same value ToUpdateAdv displays.
												coin -= (priceAdvBike [0] + (priceAdvBike [0] / 3) * speedLvl) * Xprice;
												CoinUpdate ();
												PlayerPrefs.SetInt ("COIN", coin);
												speedLvl++;
												PlayerPrefs.SetInt ("SPEED_LVL_" + (bikeInt + 1), speedLvl);
												PlayerPrefs.SetInt ("SPEED_LVL_BUY_" + (bikeInt + 1), speedLvl);
												ToUpdateAdv ();
											}
											else {
												anim.SetBool ("toBuyWindow", true);
											}
										}

									}
									else {
										// Raising back to a level already paid for costs nothing
										// and leaves the paid record unchanged.
										speedLvl++;
										PlayerPrefs.SetInt ("SPEED_LVL_" + (bikeInt + 1), speedLvl);
										ToUpdateAdv ();
									}

								}

								advUpBool [0] = false;



							}

						}
						else {
							advUpBool [0] = false;
						}


						// Lowering a stat stops at 0, gives no refund and keeps the paid record,
						// so the level can be raised again for free.
						if (ray.collider && ray.collider.tag == "SpeedDown_Btn") {
							if (advDownBool [0]) {

								if (speedLvl > 0) {
									speedLvl--;
									PlayerPrefs.SetInt ("SPEED_LVL_" + (bikeInt + 1), speedLvl);
								}

								ToUpdateAdv ();

								advDownBool [0] = false;
							}

						}
						else {
							advDownBool [0] = false;
						}


						// Rotation up arrow. The rules are the same as for speed, using the
						// SPEED_ROT_LVL keys and priceAdvBike[1].
						if (ray.collider && ray.collider.tag == "RotationUp_Btn") {
							if (advUpBool [1]) {
								if (speedRotLvl < 9) {
									if (speedRotLvl >= PlayerPrefs.GetInt ("SPEED_ROT_LVL_BUY_" + (bikeInt + 1))) {
										if (speedRotLvl >= 6 && fullVersion == 0) {
											anim.SetBool ("toBuyPrem", true);
										}
										if (speedRotLvl < 6 || fullVersion == 1) {
											if (coin >= (priceAdvBike [1] + (priceAdvBike [1] / 3) * speedRotLvl) * Xprice) {
												coinLerp = coin;
												coin -= (priceAdvBike [1] + (priceAdvBike [1] / 3) * speedRotLvl) * Xprice;
												CoinUpdate ();
												PlayerPrefs.SetInt ("COIN", coin);
												speedRotLvl++;
												PlayerPrefs.SetInt ("SPEED_ROT_LVL_" + (bikeInt + 1), speedRotLvl);
												PlayerPrefs.SetInt ("SPEED_ROT_LVL_BUY_" + (bikeInt + 1), speedRotLvl);
												ToUpdateAdv ();
											}
											else {
												anim.SetBool ("toBuyWindow", true);
											}
										}

									}
									else {
										speedRotLvl++;
										PlayerPrefs.SetInt ("SPEED_ROT_LVL_" + (bikeInt + 1), speedRotLvl);
										ToUpdateAdv ();
									}

								}

								advUpBool [1] = false;
							}
						}
						else {
							advUpBool [1] = false;
						}


						// Rotation down arrow, the same as speed down.
						if (ray.collider && ray.collider.tag == "RotationDown_Btn") {
							if (advDownBool [1]) {
								if (speedRotLvl > 0) {
									speedRotLvl--;
									PlayerPrefs.SetInt ("SPEED_ROT_LVL_" + (bikeInt + 1), speedRotLvl);
								}

								ToUpdateAdv ();

								advDownBool [1] = false;
							}
						}
						else {
							advDownBool [1] = false;
						}



						// Tire grip up arrow. The rules are the same as for speed, using the
						// WHEEL_LVL keys and priceAdvBike[2].
						if (ray.collider && ray.collider.tag == "TireGripUp_Btn") {
							if (advUpBool [2]) {
								if (wheelLvl < 9) {
									if (wheelLvl >= PlayerPrefs.GetInt ("WHEEL_LVL_BUY_" + (bikeInt + 1))) {
										if (wheelLvl >= 6 && fullVersion == 0) {
											anim.SetBool ("toBuyPrem", true);
										}
										if (wheelLvl < 6 || fullVersion == 1) {
											if (coin >= (priceAdvBike [2] + (priceAdvBike [2] / 3) * wheelLvl) * Xprice) {
												coinLerp = coin;
												coin -= (priceAdvBike [2] + (priceAdvBike [2] / 3) * wheelLvl) * Xprice;
												CoinUpdate ();
												PlayerPrefs.SetInt ("COIN", coin);
												wheelLvl++;
												PlayerPrefs.SetInt ("WHEEL_LVL_" + (bikeInt + 1), wheelLvl);
												PlayerPrefs.SetInt ("WHEEL_LVL_BUY_" + (bikeInt + 1), wheelLvl);
												ToUpdateAdv ();
											}
											else {
												anim.SetBool ("toBuyWindow", true);
											}
										}

									}
									else {
										wheelLvl++;
										PlayerPrefs.SetInt ("WHEEL_LVL_" + (bikeInt + 1), wheelLvl);
										ToUpdateAdv ();
									}

								}

								advUpBool [2] = false;
							}
						}
						else {
							advUpBool [2] = false;
						}


						if (ray.collider && ray.collider.tag == "TireGripDown_Btn") {
							if (advDownBool [2]) {
								if (wheelLvl > 0) {
									wheelLvl--;
									PlayerPrefs.SetInt ("WHEEL_LVL_" + (bikeInt + 1), wheelLvl);
								}

								ToUpdateAdv ();

								advDownBool [2] = false;
							}
						}
						else {
							advDownBool [2] = false;
						}




						// Mass up arrow. The rules are the same as for speed, using the MASS_LVL
						// keys and priceAdvBike[3].
						if (ray.collider && ray.collider.tag == "SuspUp_Btn") {
							if (advUpBool [3]) {
								if (massLvl < 9) {
									if (massLvl >= PlayerPrefs.GetInt ("MASS_LVL_BUY_" + (bikeInt + 1))) {
										if (massLvl >= 6 && fullVersion == 0) {
											anim.SetBool ("toBuyPrem", true);
										}
										if (massLvl < 6 || fullVersion == 1) {
											if (coin >= (priceAdvBike [3] + (priceAdvBike [3] / 3) * massLvl) * Xprice) {
												coinLerp = coin;
												coin -= (priceAdvBike [3] + (priceAdvBike [3] / 3) * massLvl) * Xprice;
												CoinUpdate ();
												PlayerPrefs.SetInt ("COIN", coin);
												massLvl++;
												PlayerPrefs.SetInt ("MASS_LVL_" + (bikeInt + 1), massLvl);
												PlayerPrefs.SetInt ("MASS_LVL_BUY_" + (bikeInt + 1), massLvl);
												ToUpdateAdv ();
											}
											else {
												anim.SetBool ("toBuyWindow", true);
											}
										}

									}
									else {
										massLvl++;
										PlayerPrefs.SetInt ("MASS_LVL_" + (bikeInt + 1), massLvl);
										ToUpdateAdv ();
									}

								}

								advUpBool [3] = false;
							}
						}
						else {
							advUpBool [3] = false;
						}


						if (ray.collider && ray.collider.tag == "SuspDown_Btn") {
							if (advDownBool [3]) {
								if (massLvl > 0) {
									massLvl--;
									PlayerPrefs.SetInt ("MASS_LVL_" + (bikeInt + 1), massLvl);
								}

								ToUpdateAdv ();

								advDownBool [3] = false;
							}
						}
						else {
							advDownBool [3] = false;
						}


						// The bike arrows move bikeInt and season together without bounds checks.
						// ToBikeShop clamps bikeInt to 0–3, and ToUpdateAdv re-derives bikeInt
						// from season. lvlSeason is left alone, so the level page stays as it was.
						if (ray.collider && ray.collider.tag == "PrevBike_Btn") {
							if (prevBikeBool) {

								if (!animSeasonBool) {
									bikeInt--;

									season--;

									animSeasonBool = true;

									anim.SetBool ("toSeason", true);

									prevBikeBool = false;
								}

							}
						}
						else {
							prevBikeBool = false;
						}

						if (ray.collider && ray.collider.tag == "NextBike_Btn") {
							if (nextBikeBool) {
								if (!animSeasonBool) {
									bikeInt++;
									season++;

									animSeasonBool = true;

									anim.SetBool ("toSeason", true);

									nextBikeBool = false;
								}

							}
						}
						else {
							nextBikeBool = false;
						}




						// The level arrows keep season within 1–4 and carry lvlSeason along with it.
						if (ray.collider && ray.collider.tag == "Prev_Btn") {
							if (prevLvlBool) {
								if (season > 1 && !animSeasonBool) {
									season--;

									lvlSeason = season;

									anim.SetBool ("toSeason", true);

									animSeasonBool = true;
								}
								prevLvlBool = false;
							}
						}
						else {
							prevLvlBool = false;
						}
						if (ray.collider && ray.collider.tag == "Next_Btn") {
							if (nextLvlBool) {
								if (season < 4 && !animSeasonBool) {
									season++;

									lvlSeason = season;

									anim.SetBool ("toSeason", true);

									animSeasonBool = true;
								}
								nextLvlBool = false;
							}
						}
						else {
							nextLvlBool = false;
						}

						// Settings button toggle. If the settings panel is already active, it
						// lowers toSetting and shows the open icon again. Otherwise it refreshes
						// the settings text and shows the back icon.
						if (ray.collider && ray.collider.tag == "Sett_Btn") {
							if (settBool) {
								if (MenuSett.activeSelf) {

									anim.SetBool ("toSetting", false);

									toSett.SetActive (true);
									backSett.SetActive (false);
								}
								else {

									anim.SetBool ("toSetting", true);

									ToUpdateSetting();

									toSett.SetActive (false);
									backSett.SetActive (true);

								}
								settBool = false;
							}
						}
						// Free-coins button. It requests a rewarded video and closes the
						// not-enough-coins window either way.
						if (ray.collider && ray.collider.tag == "GetCoins_Btn") {
							if (getCoinsBool) {
								// BannerProgressBool blocks a second request until ShowRewardedAd
								// returns.
								if (!BannerProgressBool) {
									BannerProgressBool = true;
									ShowRewardedAd();

									
								}
								anim.SetBool ("toBuyWindow", false);
								getCoinsBool = false;
							}
						}
						else {
							getCoinsBool = false;
						}
						// Sound moves in steps of 10 between 0 and 100 and is saved at once.
						// ToUpdateSetting applies it to the click sound's volume; for example, 70
						// gives 0.7.
						if (ray.collider && ray.collider.tag == "Sound-_Btn") {
							if (soundDownBool) {
								if (soundSet > 0) {
									soundSet -= 10;
                                    
								}
								ToUpdateSetting ();
								PlayerPrefs.SetInt ("SOUND_SET", soundSet);
								soundDownBool = false;
                                
                            }
                        }

						if (ray.collider && ray.collider.tag == "Sound+_Btn") {
							if (soundUpBool) {
								if (soundSet < 100) {
									soundSet += 10;
                                    
								}
								ToUpdateSetting ();
								PlayerPrefs.SetInt ("SOUND_SET", soundSet);
								soundUpBool = false;
                                
                            }
                        }

						// Music moves in steps of 10 like sound and sets the music source's
						// volume.
						if (ray.collider && ray.collider.tag == "Music-_Btn") {
							if (musicDownBool) {
								if (musicSet > 0) {
									musicSet -= 10;
								}
								ToUpdateSetting ();
								PlayerPrefs.SetInt ("MUSIC_SET", musicSet);
								musicDownBool = false;
							}
						}

						if (ray.collider && ray.collider.tag == "Music+_Btn") {
							if (musicUpBool) {
								if (musicSet < 100) {
									musicSet += 10;
								}
								ToUpdateSetting ();
								PlayerPrefs.SetInt ("MUSIC_SET", musicSet);
								musicUpBool = false;
							}
						}

						// The language index wraps around: stepping down from 0 gives 4 and
						// stepping up from 4 gives 0, covering the five languages ToUpdateLang
						// knows.
						if (ray.collider && ray.collider.tag == "Lang-_Btn") {
							if (langDownBool) {
								if(langSet <= 0){
									langSet = 4;
								}
								else if (langSet > 0) {
									langSet--;
								}
								ToUpdateSetting ();
								PlayerPrefs.SetInt ("LANG_SET", langSet);
								langDownBool = false;
							}
						}

						if (ray.collider && ray.collider.tag == "Lang+_Btn") {
							if (langUpBool) {
								if(langSet >= 4){
									langSet = 0;
								}
								else if (langSet < 4) {
									langSet++;
								}
								ToUpdateSetting ();
								PlayerPrefs.SetInt ("LANG_SET", langSet);
								langUpBool = false;
							}
						}

						// Anti-lag flips between 0 and 1. With 1, ToUpdateSetting hides the snow
						// objects and shows the check mark.
						if (ray.collider && ray.collider.tag == "AntiLag_Btn") {
							if (antiLagBool) {
								if (antilagSet == 0) {
									antilagSet = 1;
								} else {
									antilagSet = 0;
								}
								ToUpdateSetting ();
								PlayerPrefs.SetInt ("ANTILAG_SET", antilagSet);
								antiLagBool = false;
							}
						}

						// Coin purchases are handed to BGScr. BuyCoins1 and BuyCoins2 in this
						// class add the coins when they are called.
						if (ray.collider && ray.collider.tag == "BuyCoins1_Btn") {
							if (buyCoins1Bool) {

								BGScr.BuyConsumable();

								buyCoins1Bool = false;
							}
						}
						if (ray.collider && ray.collider.tag == "BuyCoins2_Btn") {
							if (buyCoins2Bool) {

								BGScr.BuyConsumable2();

								buyCoins2Bool = false;
							}
						}

						// Starts the premium purchase only for players who do not have it yet,
						// closing the premium window first.
						if (ray.collider && ray.collider.tag == "BuyPremium_Btn") {
							if (buyPremiumBool) {

								if (fullVersion == 0) {
									anim.SetBool ("toBuyPrem", false);

									BGScr.BuyNonConsumable ();
								}
								buyPremiumBool = false;
							}
						}

						// Later only hides the prompt; the 600-second timer in Update raises it
						// again.
						if (ray.collider && ray.collider.tag == "LaterRate_Btn") {
							if (rateLaterBool) {
								anim.SetBool ("toRate", false);
								rateLaterBool = false;
							}
						}

						// Marks the prompt as done for this session only, because noRateShow is
						// not saved here, and opens the store page given by the URL.
						if (ray.collider && ray.collider.tag == "RateNow_Btn") {
							if (rateNowBool) {
								noRateShow = 1;
								Application.OpenURL("https://play.google.com/store/apps/details?id=com.gallabex.FuriousBikeTrip");
								rateNowBool = false;
							}
						}

						// Toggles the saved don't-show flag and its check mark. While the flag is
						// 1, Update no longer raises the prompt.
						if (ray.collider && ray.collider.tag == "NoShowRate_Btn") {
							if (noShowRateBool) {
								if (noRateShow == 0) {
									noRateShow = 1;
									PlayerPrefs.SetInt ("NO_SHOW_RATE", noRateShow);
									noShowRateCheck.SetActive (true);
								} else {
									noRateShow = 0;
									PlayerPrefs.SetInt ("NO_SHOW_RATE", noRateShow);
									noShowRateCheck.SetActive (false);
								}
								noShowRateBool = false;
							}
						}
					}
				}
			}
		}


		// Mouse press with either button. It ray-casts from the cursor and sets the same press
		// flags as the touch path.
		if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown (1)){
			
			Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D ray = Physics2D.Raycast (pos, Input.mousePosition,0);

			for (int i = 0; i < Btns.Length; i++) {

				for (int j = 0; j <= 75; j++)
				{
					if (ray.collider && Btns[i].gameObject.tag == ray.collider.tag)
					{
						// For level buttons the names must match as well, so only the pressed
						// level button shrinks. For any other tag, every entry that shares it
						// shrinks.
						if (ray.collider.tag == "Lvl_Btn")
						{
							if (Btns[i].gameObject.name == ray.collider.gameObject.name)
							{
								Btns[i].localScale = new Vector3(ScaleBtns[i].x * 0.93f, ScaleBtns[i].y * 0.93f, 1f);
							}
						}
						else
						{
							Btns[i].localScale = new Vector3(ScaleBtns[i].x * 0.93f, ScaleBtns[i].y * 0.93f, 1f);
						}
                    
					}
					else
					{
						Btns[i].localScale = ScaleBtns[i];
					}

				}
			}

			//MenuMotoShop
			if(ray.collider && ray.collider.tag == "PlayLvl_Btn"){
				lvlPlayBool = true;
			}
			
			// A level button counts as pressed only when it is named "lvl"+j for a j from 0 to 75.
			for (int j = 0; j <= 75; j++) {
				if(ray.collider && ray.collider.tag == "Lvl_Btn"  && ray.collider.gameObject.name == "lvl" + j){
					lvlBool = true;
				}
			}

			// Same writes as in the touch path.
			if(ray.collider && ray.collider.tag == "finish"){
				PlayerPrefs.SetInt("LVL",45);
				PlayerPrefs.SetInt("LVL_STARSS",225);
			}
			if (ray.collider && ray.collider.tag == "SpeedUp_Btn")
			{
				advUpBool[0] = true;
			}
			if (ray.collider && ray.collider.tag == "SpeedDown_Btn")
			{
				advDownBool[0] = true;
			}
			if (ray.collider && ray.collider.tag == "RotationUp_Btn")
			{
				advUpBool[1] = true;
			}
			if (ray.collider && ray.collider.tag == "RotationDown_Btn")
			{
				advDownBool[1] = true;
			}
			if (ray.collider && ray.collider.tag == "TireGripUp_Btn")
			{
				advUpBool[2] = true;
			}
			if (ray.collider && ray.collider.tag == "TireGripDown_Btn")
			{
				advDownBool[2] = true;
			}
			if (ray.collider && ray.collider.tag == "SuspUp_Btn")
			{
				advUpBool[3] = true;
			}
			if (ray.collider && ray.collider.tag == "SuspDown_Btn")
			{
				advDownBool[3] = true;
			}

			// Clears every saved key, then reloads the scene so Start reads the defaults.
			if(ray.collider && ray.collider.tag == "Reset_Btn"){
				PlayerPrefs.DeleteAll();
				Application.LoadLevel (Application.loadedLevel);
			}
			//MenuLvl
			if(ray.collider && ray.collider.tag == "ToLvl_Btn"){
				toLvlBool = true;
			}
			if(ray.collider && ray.collider.tag == "MotoShop_Btn"){
				toMotoShopBool = true;
			}
			if(ray.collider && ray.collider.tag == "Shop_Btn"){
				toShopBool = true;
			}
			if(ray.collider && ray.collider.tag == "CloseBuyWindow_Btn"){
				closeBuyWindowBool = true;
			}

			if(ray.collider && ray.collider.tag == "PrevBike_Btn"){
				prevBikeBool = true;
			}
			if(ray.collider && ray.collider.tag == "NextBike_Btn"){
				nextBikeBool = true;
			}
			if(ray.collider && ray.collider.tag == "Prev_Btn"){
				prevLvlBool = true;
			}
			if(ray.collider && ray.collider.tag == "Next_Btn"){
				nextLvlBool = true;
			}
			if(ray.collider && ray.collider.tag == "SelectBike_Btn"){
				selectBikeBool = true;
			}
			if(ray.collider && ray.collider.tag == "ToMenu_Btn"){
				toMainMenuBool = true;
			}
			if(ray.collider && ray.collider.tag == "Sett_Btn"){
				settBool = true;
			}
			if(ray.collider && ray.collider.tag == "GetCoins_Btn"){
				getCoinsBool = true;
			}
			if(ray.collider && ray.collider.tag == "Sound-_Btn"){
				soundDownBool = true;
			}
			if(ray.collider && ray.collider.tag == "Sound+_Btn"){
				soundUpBool = true;
			}
			if(ray.collider && ray.collider.tag == "Music-_Btn"){
				musicDownBool = true;
			}
			if(ray.collider && ray.collider.tag == "Music+_Btn"){
				musicUpBool = true;
			}
			if(ray.collider && ray.collider.tag == "Lang-_Btn"){
				langDownBool = true;
			}
			if(ray.collider && ray.collider.tag == "Lang+_Btn"){
				langUpBool = true;
			}
			if(ray.collider && ray.collider.tag == "AntiLag_Btn"){
				antiLagBool = true;
			}
			if(ray.collider && ray.collider.tag == "BuyCoins1_Btn"){
				buyCoins1Bool = true;
			}
			if(ray.collider && ray.collider.tag == "BuyCoins2_Btn"){
				buyCoins2Bool = true;
			}
			if(ray.collider && ray.collider.tag == "BuyPremium_Btn"){
				buyPremiumBool = true;
			}

			if (ray.collider && ray.collider.tag == "LaterRate_Btn") {
				rateLaterBool = true;
			}
			if (ray.collider && ray.collider.tag == "RateNow_Btn") {
				rateNowBool = true;
			}
			if (ray.collider && ray.collider.tag == "NoShowRate_Btn") {
				noShowRateBool = true;
			}
		}


		// Mouse release. It restores button scales, plays the click sound for the released button,
		// and runs the actions whose press flags are still set.
		if(Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp (1)){
			Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D ray = Physics2D.Raycast (pos, Input.mousePosition,0);
			for (int i = 0; i < Btns.Length; i++) {


				if (ray.collider && Btns [i].gameObject.tag == ray.collider.tag)
				{
					// Level buttons match by name as well, so only the released level button plays
					// the sound.
					if (ray.collider.tag == "Lvl_Btn")
					{

						if (Btns [i].gameObject.name == ray.collider.gameObject.name)
						{
							Btns [i].localScale = ScaleBtns [i];
							btnSound.Play ();
						}
					}
					else
					{
						Btns [i].localScale = ScaleBtns [i];
						btnSound.Play ();
					}
                    
				}
				else
				{
					Btns [i].localScale = ScaleBtns [i];
				}
			}

			// Only the Play and level handlers sit inside this j loop, because they compare
			// against "level"+j and "lvl"+j.
			for (int j = 0; j <= 75; j++) {

				//MenuMotoShop
				if(ray.collider && ray.collider.tag == "PlayLvl_Btn"){
					if (lvlPlayBool) {
						// Same selection rules as the Play handler in the touch path.
						if (lvlSelectName == string.Empty) {

							if (!animMotoShopBool) {
								lvlSelectName = "lvlGo";


								anim.SetBool ("toMotoShop", true);

								toMenuName = "toMenuLvl";

								bikeInt = lvlSeason - 1;
								warning.SetActive(false);
								lvlPlayBool = false;

								animMotoShopBool = true;

							}
						}
						else if (lvlSelectName == "level" + j){
							Application.LoadLevel(lvlSelectName);
							lvlPlayBool = false;
						}

						// Players without premium get an interstitial on about 21% of rolls,
						// because Next(100) yields 0–99 and 0–20 is 21 of those values. A tap
						// rolls once, at j 0.
						if (fullVersion == 0 && j == 0) {
						
							if (new System.Random ().Next (100) <= 20) {
								ShowFull ();
							}

						}
					}

				}
				else {
					lvlPlayBool = true;
				}

				
				//Lvl's
				if(ray.collider && ray.collider.tag == "Lvl_Btn"  && ray.collider.gameObject.name == "lvl" + j){
					if (lvlBool){
						// Same lvl + 1 limit as in the touch path; a level further ahead opens the
						// premium window.
						if(lvl + 1 >= j){

							if (lvlSelectName == string.Empty) {

							if (!animMotoShopBool) {
								lvlSelectName = "level" + j;

								anim.SetBool ("toMotoShop", true);
								
								toMenuName = "toMenuMotoShop";


								bikeInt = lvlSeason - 1;
								animMotoShopBool = true;
								warning.SetActive(false);

							}
							}
							else if (lvlSelectName == "lvlGo") {
								Application.LoadLevel ("level" + j);

							}
							else {
								lvlSelectName = string.Empty;
							}
						}
						else {
							anim.SetBool ("toBuyPrem", true);
						}

						lvlBool = false;
					}
				}
			}




			//MenuLvl
			if(ray.collider && ray.collider.tag == "ToLvl_Btn"){
				// From here on the handlers match the touch path; only the differences are noted.
				if (toLvlBool) {
					if (!animMotoShopBool) {
						lvlSelectName = string.Empty;

						anim.SetBool ("toMotoShop", true);

						toMenuName = "toMenuLvl";
						warning.SetActive(false);

						animMotoShopBool = true;

						toLvlBool = false;
					}
				}

			}
			else {
				toLvlBool = false;
			}
			if(ray.collider && ray.collider.tag == "MotoShop_Btn"){
				if (toMotoShopBool) {
					if (!animMotoShopBool) {
						lvlSelectName = string.Empty;

						anim.SetBool ("toMotoShop", true);
						
						toMenuName = "toMenuMotoShop";


						bikeInt = lvlSeason - 1;
						warning.SetActive(false);

						animMotoShopBool = true;

						toMotoShopBool = false;

						// Without premium, entering the moto shop also rolls for an interstitial.
						// Next(100) yields 0–99, and 0–20 shows one, so about 21 taps in 100 show
						// an ad.
						if (fullVersion == 0) {

							if (new System.Random ().Next (100) <= 20) {
								ShowFull ();
							}

						}

					}
				}
            
        }
        else {
            toMotoShopBool = false;
        }
        if (ray.collider && ray.collider.tag == "Shop_Btn"){
				if (toShopBool) {
					if (!animShopBool) {
						lvlSelectName = string.Empty;

						anim.SetBool ("toShop", true);

						toMenuName = "toMenuShop";
						

						bikeInt = lvlSeason - 1;
						warning.SetActive(false);
						anim.SetBool ("toBuyWindow", false);

						animShopBool = true;

						toShopBool = false;
					}
				}

			}else { 
				toShopBool = false;
			}
			if(ray.collider && ray.collider.tag == "CloseBuyWindow_Btn"){
				if (closeBuyWindowBool) {

					anim.SetBool ("toBuyWindow", false);
					anim.SetBool ("toBuyPrem", false);

					closeBuyWindowBool = false;
				}
						
			}
			else { 
				closeBuyWindowBool = false;
			}

			// Same paid-level, premium and price rules as the speed handler in the touch path.
			if(ray.collider && ray.collider.tag == "SpeedUp_Btn"){
				if (advUpBool [0]) {
					if (speedLvl < 9) {
						if (speedLvl >= PlayerPrefs.GetInt ("SPEED_LVL_BUY_" + (bikeInt + 1))) {
							if (speedLvl >= 6 && fullVersion == 0) {
								anim.SetBool ("toBuyPrem", true);
							}
							if (speedLvl < 6 || fullVersion == 1) {
								if (coin >= (priceAdvBike [0] + (priceAdvBike [0] / 3) * speedLvl) * Xprice) {
									coinLerp = coin;
									coin -= (priceAdvBike [0] + (priceAdvBike [0] / 3) * speedLvl) * Xprice;
									CoinUpdate ();
									PlayerPrefs.SetInt ("COIN", coin);
									speedLvl++;
									PlayerPrefs.SetInt ("SPEED_LVL_" + (bikeInt + 1), speedLvl);
									PlayerPrefs.SetInt ("SPEED_LVL_BUY_" + (bikeInt + 1), speedLvl);
									ToUpdateAdv ();
								}
								else {
									anim.SetBool ("toBuyWindow", true);
								}
							}

						}
						else {
							speedLvl++;
							PlayerPrefs.SetInt ("SPEED_LVL_" + (bikeInt + 1), speedLvl);
							ToUpdateAdv ();
						}

					}

					advUpBool [0] = false;
				}
			}
			else { 
				advUpBool[0] = false;
			}


			if (ray.collider && ray.collider.tag == "SpeedDown_Btn")
			{
				if (advDownBool [0]) {

					if (speedLvl > 0) {
						speedLvl--;
						PlayerPrefs.SetInt ("SPEED_LVL_" + (bikeInt + 1), speedLvl);
					}

					ToUpdateAdv ();

					advDownBool [0] = false;
				}
			}
			else { 
				advDownBool[0] = false;
			}



			if(ray.collider && ray.collider.tag == "RotationUp_Btn"){
				if (advUpBool [1]) {
					if (speedRotLvl < 9) {
						if (speedRotLvl >= PlayerPrefs.GetInt ("SPEED_ROT_LVL_BUY_" + (bikeInt + 1))) {
							if (speedRotLvl >= 6 && fullVersion == 0) {
								anim.SetBool ("toBuyPrem", true);
							}
							if (speedRotLvl < 6 || fullVersion == 1) {
								if (coin >= (priceAdvBike [1] + (priceAdvBike [1] / 3) * speedRotLvl) * Xprice) {
									coinLerp = coin;
									coin -= (priceAdvBike [1] + (priceAdvBike [1] / 3) * speedRotLvl) * Xprice;
									CoinUpdate ();
									PlayerPrefs.SetInt ("COIN", coin);
									speedRotLvl++;
									PlayerPrefs.SetInt ("SPEED_ROT_LVL_" + (bikeInt + 1), speedRotLvl);
									PlayerPrefs.SetInt ("SPEED_ROT_LVL_BUY_" + (bikeInt + 1), speedRotLvl);
									ToUpdateAdv ();
								}
								else {
									anim.SetBool ("toBuyWindow", true);
								}
							}

						}
						else {
							speedRotLvl++;
							PlayerPrefs.SetInt ("SPEED_ROT_LVL_" + (bikeInt + 1), speedRotLvl);
							ToUpdateAdv ();
						}

					}

					advUpBool [1] = false;
				}
			}
			else { 
				advUpBool[1] = false;
			}


			if (ray.collider && ray.collider.tag == "RotationDown_Btn"){
				if (advDownBool [1]) {
					if (speedRotLvl > 0) {
						speedRotLvl--;
						PlayerPrefs.SetInt ("SPEED_ROT_LVL_" + (bikeInt + 1), speedRotLvl);
					}

					ToUpdateAdv ();

					advDownBool [1] = false;
				}
			}
			else {
				advDownBool [1] = false;
			}



			if (ray.collider && ray.collider.tag == "TireGripUp_Btn")
			{
				if (advUpBool [2]) {
					if (wheelLvl < 9) {
						if (wheelLvl >= PlayerPrefs.GetInt ("WHEEL_LVL_BUY_" + (bikeInt + 1))) {
							if (wheelLvl >= 6 && fullVersion == 0) {
								anim.SetBool ("toBuyPrem", true);
							}
							if (wheelLvl < 6 || fullVersion == 1) {
								if (coin >= (priceAdvBike [2] + (priceAdvBike [2] / 3) * wheelLvl) * Xprice) {
									coinLerp = coin;
									coin -= (priceAdvBike [2] + (priceAdvBike [2] / 3) * wheelLvl) * Xprice;
									CoinUpdate ();
									PlayerPrefs.SetInt ("COIN", coin);
									wheelLvl++;
									PlayerPrefs.SetInt ("WHEEL_LVL_" + (bikeInt + 1), wheelLvl);
									PlayerPrefs.SetInt ("WHEEL_LVL_BUY_" + (bikeInt + 1), wheelLvl);
									ToUpdateAdv ();
								}
								else {
									anim.SetBool ("toBuyWindow", true);
								}
							}

						}
						else {
							wheelLvl++;
							PlayerPrefs.SetInt ("WHEEL_LVL_" + (bikeInt + 1), wheelLvl);
							ToUpdateAdv ();
						}

					}

					advUpBool [2] = false;
				}
			}
			else {
				advUpBool [2] = false;
			}


			if (ray.collider && ray.collider.tag == "TireGripDown_Btn")
			{
				if (advDownBool [2]) {
					if (wheelLvl > 0) {
						wheelLvl--;
						PlayerPrefs.SetInt ("WHEEL_LVL_" + (bikeInt + 1), wheelLvl);
					}

					ToUpdateAdv ();

					advDownBool [2] = false;
				}
			}
			else { 
				advDownBool [2] = false;
			}




			if (ray.collider && ray.collider.tag == "SuspUp_Btn")
			{
				if (advUpBool [3]) {
					if (massLvl < 9) {
						if (massLvl >= PlayerPrefs.GetInt ("MASS_LVL_BUY_" + (bikeInt + 1))) {
							if (massLvl >= 6 && fullVersion == 0) {
								anim.SetBool ("toBuyPrem", true);
							}
							if (massLvl < 6 || fullVersion == 1) {
								if (coin >= (priceAdvBike [3] + (priceAdvBike [3] / 3) * massLvl) * Xprice) {
									coinLerp = coin;
									coin -= (priceAdvBike [3] + (priceAdvBike [3] / 3) * massLvl) * Xprice;
									CoinUpdate ();
									PlayerPrefs.SetInt ("COIN", coin);
									massLvl++;
									PlayerPrefs.SetInt ("MASS_LVL_" + (bikeInt + 1), massLvl);
									PlayerPrefs.SetInt ("MASS_LVL_BUY_" + (bikeInt + 1), massLvl);
									ToUpdateAdv ();
								}
								else {
									anim.SetBool ("toBuyWindow", true);
								}
							}

						}
						else {
							massLvl++;
							PlayerPrefs.SetInt ("MASS_LVL_" + (bikeInt + 1), massLvl);
							ToUpdateAdv ();
						}

					}

					advUpBool [3] = false;
				}
			}
			else {
				advUpBool [3] = false;
			}


			if (ray.collider && ray.collider.tag == "SuspDown_Btn")
			{
				if (advDownBool [3]) {
					if (massLvl > 0) {
						massLvl--;
						PlayerPrefs.SetInt ("MASS_LVL_" + (bikeInt + 1), massLvl);
					}

					ToUpdateAdv ();

					advDownBool[3] = false;
				}
			}
			else {
				advDownBool[3] = false;
			}
		


			// Same unchecked bike step as in the touch path; ToBikeShop and ToUpdateAdv bring
			// bikeInt back in line.
			if(ray.collider && ray.collider.tag == "PrevBike_Btn"){
				if (prevBikeBool) {
					if (!animSeasonBool) {
						bikeInt--;

						season--;
						
						
						animSeasonBool = true;
						
						anim.SetBool("toSeason", true);

						prevBikeBool = false;
					}

				}
		
			}
			else {
				prevBikeBool = false;
			}

			if(ray.collider && ray.collider.tag == "NextBike_Btn"){
				if (nextBikeBool) {
					if (!animSeasonBool) {
						bikeInt++;
						season++;


						animSeasonBool = true;
						
						anim.SetBool("toSeason", true);

						nextBikeBool = false;
					}

				}
			}
			else {
				nextBikeBool = false;
			}




			// Same 1–4 bounds on season as the level arrows in the touch path.
			if(ray.collider && ray.collider.tag == "Prev_Btn"){
				if (prevLvlBool) {
					if (season > 1 && !animSeasonBool) {
						season--;

						lvlSeason = season;
						
						anim.SetBool("toSeason", true);
						
						animSeasonBool = true;
					}
					prevLvlBool = false;
				}
			}
			else {
				prevLvlBool = false;
			}
			if(ray.collider && ray.collider.tag == "Next_Btn"){
				if (nextLvlBool) {
					if (season < 4 && !animSeasonBool) {
						season++;

						lvlSeason = season;
						
						anim.SetBool("toSeason", true);

						animSeasonBool = true;
					}
					nextLvlBool = false;
				}
			}
			else {
				nextLvlBool = false;
			}

			// Back button: loads the scene named "Menu".
			if(ray.collider && ray.collider.tag == "ToMenu_Btn"){
				if (toMainMenuBool) {
					Application.LoadLevel ("Menu");
					toMainMenuBool = false;
				}

			}



			if(ray.collider && ray.collider.tag == "Sett_Btn"){
				if (settBool) {
					if (MenuSett.activeSelf) {

						anim.SetBool ("toSetting", false);

						toSett.SetActive (true);
						backSett.SetActive (false);
					}
					else {

						anim.SetBool ("toSetting", true);

						ToUpdateSetting();

						toSett.SetActive (false);
						backSett.SetActive (true);

					}
					settBool = false;
				}
			}
			// Same single-request guard as in the touch path.
			if(ray.collider && ray.collider.tag == "GetCoins_Btn"){
				if (getCoinsBool) {
					if (!BannerProgressBool) {
						BannerProgressBool = true;
						ShowRewardedAd();
						


					}
					anim.SetBool ("toBuyWindow", false);
					getCoinsBool = false;
				}
			}
			else {
				getCoinsBool = false;
			}

			// Same steps of 10 and saving as in the touch path.
			if(ray.collider && ray.collider.tag == "Sound-_Btn"){
				if (soundDownBool) {
					if (soundSet > 0) {
						soundSet -= 10;
					}
					ToUpdateSetting ();
					PlayerPrefs.SetInt ("SOUND_SET", soundSet);
					soundDownBool = false;

                }
            }
			if(ray.collider && ray.collider.tag == "Sound+_Btn"){
				if (soundUpBool) {
					if (soundSet < 100) {
						soundSet += 10;
					}
					ToUpdateSetting ();
					PlayerPrefs.SetInt ("SOUND_SET", soundSet);
					soundUpBool = false;
                }
            }

			if(ray.collider && ray.collider.tag == "Music-_Btn"){
				if (musicDownBool) {
					if (musicSet > 0) {
						musicSet -= 10;
					}
					ToUpdateSetting ();
					PlayerPrefs.SetInt ("MUSIC_SET", musicSet);
					musicDownBool = false;

				}
			}
			if(ray.collider && ray.collider.tag == "Music+_Btn"){
				if (musicUpBool) {
					if (musicSet < 100) {
						musicSet += 10;
					}
					ToUpdateSetting ();
					PlayerPrefs.SetInt ("MUSIC_SET", musicSet);
					musicUpBool = false;
				}
			}

			// Same wrap between 0 and 4 as in the touch path.
			if(ray.collider && ray.collider.tag == "Lang-_Btn"){
				if (langDownBool) {
					if(langSet <= 0){
						langSet = 4;
					}
					else if (langSet > 0) {
						langSet--;
					}
					ToUpdateSetting ();
					PlayerPrefs.SetInt ("LANG_SET", langSet);

					langDownBool = false;
				}
			}

			if(ray.collider && ray.collider.tag == "Lang+_Btn"){
				if (langUpBool) {
					if(langSet >= 4){
						langSet = 0;
					}
					else if (langSet < 4) {
						langSet++;
					}
					ToUpdateSetting ();
					PlayerPrefs.SetInt ("LANG_SET", langSet);

					langUpBool = false;
				}
			}

			// Same 0/1 toggle as in the touch path.
			if(ray.collider && ray.collider.tag == "AntiLag_Btn"){
				if (antiLagBool) {
					if (antilagSet == 0) {
						antilagSet = 1;
					}
					else {
						antilagSet = 0;
					}
					ToUpdateSetting ();
					PlayerPrefs.SetInt ("ANTILAG_SET", antilagSet);

					antiLagBool = false;
				}
			}


			// Purchases are handed to BGScr, as in the touch path.
			if(ray.collider && ray.collider.tag == "BuyCoins1_Btn"){
				if (buyCoins1Bool) {

					BGScr.BuyConsumable();

					buyCoins1Bool = false;
				}
			}
			if(ray.collider && ray.collider.tag == "BuyCoins2_Btn"){
				if (buyCoins2Bool) {

					BGScr.BuyConsumable2();

					buyCoins2Bool = false;
				}
			}

			// Only players without premium start this purchase.
			if(ray.collider && ray.collider.tag == "BuyPremium_Btn"){
				if (buyPremiumBool) {

					if (fullVersion == 0) {
						 anim.SetBool ("toBuyPrem", false);

						BGScr.BuyNonConsumable ();
					}
					buyPremiumBool = false;
				}
			}

			// Hides the prompt until the timer raises it again.
			if(ray.collider && ray.collider.tag == "LaterRate_Btn"){
				if (rateLaterBool) {
					anim.SetBool ("toRate", false);
					rateLaterBool = false;
				}
			}

			// As in the touch path, the done flag is not saved.
			if(ray.collider && ray.collider.tag == "RateNow_Btn"){
				if (rateNowBool) {
					noRateShow = 1;
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.gallabex.FuriousBikeTrip");
					rateNowBool = false;
				}
			}

			// Toggles and saves the don't-show flag, as in the touch path.
			if (ray.collider && ray.collider.tag == "NoShowRate_Btn") {
				if (noShowRateBool) {
					if (noRateShow == 0) {
						noRateShow = 1;
						PlayerPrefs.SetInt ("NO_SHOW_RATE", noRateShow);
						noShowRateCheck.SetActive (true);
					} else {
						noRateShow = 0;
						PlayerPrefs.SetInt ("NO_SHOW_RATE", noRateShow);
						noShowRateCheck.SetActive (false);
					}
					noShowRateBool = false;
				}
			}

		}

	}

	/// <summary>
	/// Adds 100000 coins, animates the counter from the old balance and saves the total.
	/// </summary>
	public void BuyCoins1(){
		coinLerp = coin;
		coin += 100000;
		CoinUpdate ();
		PlayerPrefs.SetInt ("COIN", coin);
	}
	/// <summary>
	/// Adds 1000000 coins, animates the counter from the old balance and saves the total.
	/// </summary>
	public void BuyCoins2(){
		coinLerp = coin;
		coin += 1000000;
		CoinUpdate ();
		PlayerPrefs.SetInt ("COIN", coin);
	}

	/// <summary>
	/// Grants premium. It sets fullVersion, removes the banners and saves FULL as 1, then writes
	/// LVL 45 and LVL_STARSS 225 and reloads the scene so Start reads them. ToUpdateLvl adds
	/// LVL_STARSS once for each finished level, so with lvl 45 the star total passes both the 35
	/// and 70 thresholds.
	/// </summary>
	public void BuyFull(){
		fullVersion = 1;
		admob.Admob.Instance().removeAllBanner();
		PlayerPrefs.SetInt ("FULL", 1);

		PlayerPrefs.SetInt ("LVL", 45);
		PlayerPrefs.SetInt ("LVL_STARSS",225);


		Application.LoadLevel (Application.loadedLevel);
	}



	/// <summary>
	/// Runs at the physics rate, where Time.deltaTime is the fixed step. With the default 0.02 s,
	/// each step closes 10% of the remaining gap. For example, coinLerp going from 1000 toward 2000
	/// shows 1100, 1190, 1271 and so on.
	/// </summary>
	void FixedUpdate()
	{
		if (coinLerpBool)
		{
			
			coinLerp = Mathf.Lerp(coinLerp, coin, 5 * Time.deltaTime);
			coinText.text = "" + Mathf.RoundToInt(coinLerp);
			coinText.transform.GetChild(0).GetComponent<TextMesh>().text = coinText.text;

			// Lerp only approaches coin, but the rounded value matches once the gap is under 0.5,
			// and that ends the animation.
			if (Mathf.RoundToInt(coinLerp) == coin)
			{
				coinLerpBool = false;
			}
		}

	}

	/// <summary>
	/// Only starts the animation. Callers set coinLerp to the old balance and change coin
	/// themselves before calling.
	/// </summary>
	public void CoinUpdate()
	{
		coinLerpBool = true;
	}

	/// <summary>
	/// Activates bike[i] where i equals bikeInt, deactivates the other three, and updates the bike
	/// arrows: Prev is hidden at 0 and Next at 3. As a side effect, bikeInt is clamped into 0–3.
	/// </summary>
	void ToBikeShop (){
		for (int i = 0; i < 4; i++) {
			if (bikeInt == i) {
				bike[i].SetActive(true);
				// If the shown bike's first child sits below y 1 in world space, the bike is
				// lifted by one unit each time it is shown.
				if(bike[i].transform.GetChild(0).position.y < 1){
					bike[i].transform.position = new Vector3(bike[i].transform.position.x, bike[i].transform.position.y + 1, bike[i].transform.position.z);
				}

			}
			else {
				bike[i].SetActive(false);
			}
			// At 0 or below only the Prev arrow changes; Next keeps whatever state it had.
			if (bikeInt <= 0) {
				PrevBikeBtn.SetActive (false);
				bikeInt = 0;
			}
			else
			{
				PrevBikeBtn.SetActive(true);

  
                if (bikeInt >= 3)
                {
                    NextBikeBtn.SetActive(false);
                    bikeInt = 3;
                }
                else
                {
                    NextBikeBtn.SetActive(true);
                }
			}
		}
	}


	/// <summary>
	/// Redraws the level buttons from lvl and the saved stars, totals the stars, and applies the
	/// star gates. 35 stars unlock the second bike and the second level group; 70 unlock the third
	/// bike and third group. A locked bike is drawn black, and while it is on view the star counter
	/// replaces Play and the upgrade menu.
	/// </summary>
	void ToUpdateLvl () {

		for (int i = 0; i < lvl_Btn.Length; i++) {
			
			lvl_Btn_Sprite[i] = lvl_Btn[i].GetComponent<SpriteRenderer>();

			// Buttons past lvl are locked: they get sprite 0 and show their second child instead
			// of the first. The button at lvl is the next playable one and gets sprite 1. Buttons
			// below lvl get a star sprite in the next loop.
			if (i > lvl) {
				lvl_Btn_Sprite[i].sprite = lvl_Btn_spr[0];
				lvl_Btn[i].transform.GetChild(0).gameObject.SetActive(false);
				lvl_Btn[i].transform.GetChild(1).gameObject.SetActive(true);
			}
			if (i == lvl) {
				lvl_Btn_Sprite[i].sprite = lvl_Btn_spr[1];
			}
		}
		// The total is rebuilt from zero on each call.
		stars = 0;
		// Sprites 2–5 stand for 0–3 stars on a finished level. Each pass adds the level's stars
		// plus the saved LVL_STARSS value. For example, lvl 3 with 3, 2 and 1 stars and LVL_STARSS
		// 0 gives 6, shown as 6/35 on the second group's block.
		for (int i = 0; i < lvl; i++) {
			lvlStars[i] = PlayerPrefs.GetInt("LVL_STARS" + i);
			if (lvlStars[i] == 0)
			{
				lvl_Btn_Sprite[i].sprite = lvl_Btn_spr[2];
			}

			if (lvlStars[i] == 1)
			{
				lvl_Btn_Sprite[i].sprite = lvl_Btn_spr[3];
			}
			if (lvlStars[i] == 2)
			{
				lvl_Btn_Sprite[i].sprite = lvl_Btn_spr[4];
			}
			if (lvlStars[i] == 3)
			{
				lvl_Btn_Sprite[i].sprite = lvl_Btn_spr[5];
			}

			stars = stars + lvlStars[i] + PlayerPrefs.GetInt("LVL_STARSS");
		}

		// At 35 or more the second bike is drawn white and the second group opens; the first two
		// bikes keep Play and the upgrades.
		if (stars >= 35) {

			for(int i = 0;i < bike[1].GetComponentsInChildren<SpriteRenderer> ().Length; i++){
				bike [1].GetComponentsInChildren<SpriteRenderer> () [i].color = Color.white;
			}
			if (bikeInt == 0) {
				starBike.SetActive(false);

				PlayLvlBtn.SetActive(true);
				advMenu.SetActive(true);

			}
			if (bikeInt == 1) {
				starBike.SetActive(false);

				PlayLvlBtn.SetActive(true);
				advMenu.SetActive(true);
			}
			block2.SetActive(false);
			lvls2.SetActive (true);

			// 70 opens the third bike and group. Below 70 the third bike stays black and its block
			// shows the count out of 70.
			if (stars >= 70) {
				if (bikeInt == 2) {
					starBike.SetActive(false);

					PlayLvlBtn.SetActive(true);
					advMenu.SetActive(true);
				}
				for(int i = 0;i < bike[2].GetComponentsInChildren<SpriteRenderer> ().Length; i++){
					bike [2].GetComponentsInChildren<SpriteRenderer> () [i].color = Color.white;
				}
				block3.SetActive(false);
				lvls3.SetActive (true);
			}
			else {

				if (bikeInt == 2) {
					starBike.SetActive(true);
					starBikeText.text = stars + "/70";
					starBikeText.transform.GetChild(0).GetComponent<TextMesh>().text = starBikeText.text;

					PlayLvlBtn.SetActive(false);
					advMenu.SetActive(false);
				}
				for(int i = 0;i < bike[2].GetComponentsInChildren<SpriteRenderer> ().Length; i++){
					bike [2].GetComponentsInChildren<SpriteRenderer> () [i].color = Color.black;
				}
				block3.SetActive(true);
				lvls3.SetActive (false);

				block3Text.text = stars + "/70";
				block3Text.transform.GetChild (0).GetComponent<TextMesh> ().text = block3Text.text;
			}
		}
		else {

			// Below 35 the second and third bikes are both black, and both blocks show progress.
			if (bikeInt == 0) {
				starBike.SetActive(false);

				PlayLvlBtn.SetActive(true);
				advMenu.SetActive(true);
			}
			if (bikeInt == 1) {
				starBike.SetActive(true);
				starBikeText.text = stars + "/35";
				starBikeText.transform.GetChild(0).GetComponent<TextMesh>().text = starBikeText.text;

				PlayLvlBtn.SetActive(false);
				advMenu.SetActive(false);
			}
			if (bikeInt == 2) {
				starBike.SetActive(true);
				starBikeText.text = stars + "/70";
				starBikeText.transform.GetChild(0).GetComponent<TextMesh>().text = starBikeText.text;

				PlayLvlBtn.SetActive(false);
				advMenu.SetActive(false);
			}
			for(int i = 0;i < bike[1].GetComponentsInChildren<SpriteRenderer> ().Length; i++){
				bike [1].GetComponentsInChildren<SpriteRenderer> () [i].color = Color.black;
			}

			for(int i = 0;i < bike[2].GetComponentsInChildren<SpriteRenderer> ().Length; i++){
				bike [2].GetComponentsInChildren<SpriteRenderer> () [i].color = Color.black;
			}
			block2.SetActive(true);
			lvls2.SetActive (false);

			block2Text.text = stars + "/35";
			block2Text.transform.GetChild (0).GetComponent<TextMesh> ().text = block2Text.text;

			block3.SetActive(true);
			lvls3.SetActive (false);

			block3Text.text = stars + "/70";
			block3Text.transform.GetChild (0).GetComponent<TextMesh> ().text = block3Text.text;
		}

		// The fourth bike never opens here. When it is on view, a notice replaces Play and the
		// upgrades, and the fourth group stays blocked with the bike drawn black.
		if (bikeInt == 3) {
			starBike.SetActive (false);

			PlayLvlBtn.SetActive(false);
			advMenu.SetActive(false);
			textBike4.SetActive (true);



		}
		else {
			textBike4.SetActive (false);
		}
				block4.SetActive(true);
				lvls4.SetActive (false);
		for (int i = 0; i < bike[3].GetComponentsInChildren<SpriteRenderer> ().Length; i++)
		{
			bike[3].GetComponentsInChildren<SpriteRenderer>()[i].color = Color.black;
		}


	}

	/// <summary>
	/// Redraws the upgrade panel for the bike that matches season. It sets Xprice, reloads that
	/// bike's four stat levels, and for each stat picks the price, the free up arrow, the premium
	/// block or the max marker. It also decides whether Play shows and colours each price red when
	/// the coins do not cover it. Calling it sets bikeInt to season - 1, so it has to run after any
	/// change to season.
	/// </summary>
	void ToUpdateAdv(){
		if (lvlSelectName == string.Empty) {
			PlayLvlBtn.SetActive (true);
		}
		
		// A level recorded as "levelN" can be played only on the bike of its season, so Play shows
		// only while the bike on view matches lvlSeason.
		for(int i =0;i < 75; i++){
			if (lvlSelectName == "level" + i) {
				if (bikeInt == lvlSeason - 1) {
					PlayLvlBtn.SetActive (true);
				} else {
					PlayLvlBtn.SetActive (false);
				}
			}
		}

		

		// Price multiplier by season: 1 for season 1 or less, 3, 7 and 9 for seasons 2–4, and 12
		// for season 5. Any other season keeps the previous Xprice.
		if (season <= 1) {
			Xprice = 1;
		}
		else if (season == 2) {
			Xprice = 3;
		}
		else if (season == 3) {
			Xprice = 7;
		}
		else if (season == 4){
			Xprice = 9;
		}
		else if (season == 5) {
			Xprice = 12;
		}
		
		// Every key read after this uses bikeInt + 1, so season 2 reads the keys ending in _2.
		bikeInt = season - 1;

		// Missing keys read 0, so a stat that was never bought starts at level 0.
		speedLvl = PlayerPrefs.GetInt("SPEED_LVL_" + (bikeInt + 1));
		speedRotLvl = PlayerPrefs.GetInt("SPEED_ROT_LVL_" + (bikeInt + 1));
		wheelLvl = PlayerPrefs.GetInt("WHEEL_LVL_" + (bikeInt + 1));
		massLvl = PlayerPrefs.GetInt("MASS_LVL_" + (bikeInt + 1));
		
		buyState = PlayerPrefs.GetInt("BUY" + (bikeInt + 1), 0);
		
		// Skipped while the counter is animating, so FixedUpdate's rolling value is not
		// overwritten.
		if (!coinLerpBool) {
			coinText.text = "" + coin;
			coinText.transform.GetChild (0).GetComponent<TextMesh> ().text = coinText.text;
		}

		// Levels are stored as 0–9 and shown as 1–10.
		advText[0].text = speedLvl + 1 + "/10";
		advText[0].transform.GetChild (0).GetComponent<TextMesh> ().text = advText[0].text;

		advText[1].text = speedRotLvl + 1 + "/10";
		advText[1].transform.GetChild (0).GetComponent<TextMesh> ().text = advText[1].text;

		advText[2].text = wheelLvl + 1 + "/10";
		advText[2].transform.GetChild (0).GetComponent<TextMesh> ().text = advText[2].text;

		advText[3].text = massLvl + 1 + "/10";
		advText[3].transform.GetChild (0).GetComponent<TextMesh> ().text = advText[3].text;

		// Same price formula as the purchase handlers, so the shown price is exactly what a tap
		// would charge.
		advTextPrice[0].text = "" + (priceAdvBike[0] + (priceAdvBike[0] / 3) * speedLvl) * Xprice;
		advTextPrice[0].transform.GetChild(0).GetComponent<TextMesh>().text = advTextPrice[0].text;

		advTextPrice[1].text = "" + (priceAdvBike[1] + (priceAdvBike[1] / 3) * speedRotLvl) * Xprice;
		advTextPrice[1].transform.GetChild(0).GetComponent<TextMesh>().text = advTextPrice[1].text;

		advTextPrice[2].text = "" + (priceAdvBike[2] + (priceAdvBike[2] / 3) * wheelLvl) * Xprice;
		advTextPrice[2].transform.GetChild(0).GetComponent<TextMesh>().text = advTextPrice[2].text;

		advTextPrice[3].text = "" + (priceAdvBike[3] + (priceAdvBike[3] / 3) * massLvl) * Xprice;
		advTextPrice[3].transform.GetChild(0).GetComponent<TextMesh>().text = advTextPrice[3].text;


		// At level 0 there is no down arrow. The up control is the price when nothing above 0 has
		// been paid for, and the free up arrow otherwise. After drawing, the stored level is
		// clamped into 0–9.
		if (speedLvl <= 0) {

			advBlock[0].SetActive(false);
			
			advDown[0].SetActive (false);
			advMax[0].SetActive (false);

			if (speedLvl >= PlayerPrefs.GetInt("SPEED_LVL_BUY_" + (bikeInt + 1))) {
				advPrice [0].SetActive (true);

				advArrUp[0].SetActive(false);

			} else {
				advPrice [0].SetActive (false);
				advArrUp[0].SetActive(true);
			}
			speedLvl = 0;

		} 
		else if (speedLvl >= 9) {
			// At 9 only the max marker and the down arrow are shown.
			advMax[0].SetActive (true);
			advDown [0].SetActive (true);
			advPrice[0].SetActive (false);
			advArrUp[0].SetActive(false);

			advBlock[0].SetActive(false);

			speedLvl = 9;

		}
		else {

			// Between 1 and 8, below 6 or with premium, the up control is the price or the free
			// arrow, as at level 0. From 6 up without premium, the block marker replaces it.
			if (speedLvl < 6 || fullVersion == 1)
			{
				if (speedLvl >= PlayerPrefs.GetInt("SPEED_LVL_BUY_" + (bikeInt + 1)))
				{
					advPrice[0].SetActive(true);
					advArrUp[0].SetActive(false);

					advBlock[0].SetActive(false);

				}
				else
				{
					advPrice[0].SetActive(false);
					advBlock[0].SetActive(false);

					advArrUp[0].SetActive(true);
				}
			}
			if (speedLvl >= 6 && fullVersion == 0)
			{
				advPrice[0].SetActive(false);
				advBlock[0].SetActive(true);
				advArrUp[0].SetActive(false);
			}

			advMax[0].SetActive (false);

			advDown [0].SetActive (true);
		}

		// Rotation, tire grip and mass repeat the speed rules with their own keys and index.
		if (speedRotLvl <= 0) {
			advBlock[1].SetActive(false);
			advDown [1].SetActive (false);
			advMax[1].SetActive (false);

			if (speedRotLvl >= PlayerPrefs.GetInt("SPEED_ROT_LVL_BUY_" + (bikeInt + 1))) {
				advPrice [1].SetActive (true);
				advArrUp[1].SetActive(false);
			} else {
				advPrice [1].SetActive (false);
				advArrUp[1].SetActive(true);
			}
			speedRotLvl = 0;


		} 
		else if (speedRotLvl >= 9) {

			advMax[1].SetActive (true);
			advDown [1].SetActive (true);
			advPrice[1].SetActive (false);
			advArrUp[1].SetActive(false);
			advBlock[1].SetActive(false);

			speedRotLvl = 9;

		}
		else {
			if (speedRotLvl < 6 || fullVersion == 1)
			{
				advBlock[1].SetActive(false);
				if (speedRotLvl >= PlayerPrefs.GetInt("SPEED_ROT_LVL_BUY_" + (bikeInt + 1)))
				{
					advPrice[1].SetActive(true);
					advArrUp[1].SetActive(false);
				}
				else
				{
					advPrice[1].SetActive(false);
					advArrUp[1].SetActive(true);
				}
			}
			if (speedRotLvl >= 6 && fullVersion == 0)
			{
				advPrice[1].SetActive(false);
				advBlock[1].SetActive(true);
				advArrUp[1].SetActive(false);
			}
			advMax[1].SetActive (false);

			advDown [1].SetActive (true);
		}



		if (wheelLvl <= 0) {
			advBlock[2].SetActive(false);
			advDown [2].SetActive (false);
			advMax[2].SetActive (false);

			if (wheelLvl >= PlayerPrefs.GetInt("WHEEL_LVL_BUY_" + (bikeInt + 1))) {
				advPrice [2].SetActive (true);

				advArrUp[2].SetActive(false);
			} else {
				advPrice [2].SetActive (false);
				advArrUp[2].SetActive(true);
			}

			wheelLvl = 0;

		} 
		else if (wheelLvl >= 9) {

			advMax[2].SetActive (true);
			advDown [2].SetActive (true);
			advPrice[2].SetActive (false);
			advArrUp[2].SetActive(false);
			advBlock[2].SetActive(false);

			wheelLvl = 9;

		}
		else {
			if (wheelLvl < 6 || fullVersion == 1)
			{
				advBlock[2].SetActive(false);
				if (wheelLvl >= PlayerPrefs.GetInt("WHEEL_LVL_BUY_" + (bikeInt + 1)))
				{
					advPrice[2].SetActive(true);
					advArrUp[2].SetActive(false);
				}
				else
				{
					advPrice[2].SetActive(false);
					advArrUp[2].SetActive(true);
				}
			}
			if (wheelLvl >= 6 && fullVersion == 0)
			{
				advPrice[2].SetActive(false);
				advBlock[2].SetActive(true);
				advArrUp[2].SetActive(false);
			}
			advMax[2].SetActive (false);

			advDown [2].SetActive (true);
		}


		if (massLvl <= 0) {
			advBlock[3].SetActive(false);
			advDown [3].SetActive (false);
			advMax[3].SetActive (false);

			if (massLvl >= PlayerPrefs.GetInt("MASS_LVL_BUY_" + (bikeInt + 1))) {
				advPrice [3].SetActive (true);

				advArrUp[3].SetActive(false);
			} else {
				advPrice [3].SetActive (false);
				advArrUp[3].SetActive(true);
			}
			massLvl = 0;

		} 
		else if (massLvl >= 9) {

			advMax[3].SetActive (true);
			advDown [3].SetActive (true);
			advPrice[3].SetActive (false);
			advArrUp[3].SetActive(false);
			advBlock[3].SetActive(false);

			massLvl = 9;

		}
		else {
			if (massLvl < 6 || fullVersion == 1)
			{
				advBlock[3].SetActive(false);
				if (massLvl >= PlayerPrefs.GetInt("MASS_LVL_BUY_" + (bikeInt + 1)))
				{
					advPrice[3].SetActive(true);
					advArrUp[3].SetActive(false);
				}
				else
				{
					advPrice[3].SetActive(false);
					advArrUp[3].SetActive(true);
				}
			}
			if (massLvl >= 6 && fullVersion == 0)
			{
				advPrice[3].SetActive(false);
				advBlock[3].SetActive(true);
				advArrUp[3].SetActive(false);
			}
			advMax[3].SetActive (false);

			advDown [3].SetActive (true);
		}

		// Prices the player cannot afford are drawn red and the others white.
		if (coin < (priceAdvBike [0] + (priceAdvBike [0] / 3) * speedLvl) * Xprice) {
			advTextPrice [0].color = Color.red;
		}
		else {
			advTextPrice [0].color = Color.white;
		}

		if (coin < (priceAdvBike [1] + (priceAdvBike [1] / 3) * speedRotLvl) * Xprice) {
			advTextPrice [1].color = Color.red;
		}
		else {
			advTextPrice [1].color = Color.white;
		}

		if (coin < (priceAdvBike [2] + (priceAdvBike [2] / 3) * wheelLvl) * Xprice) {
			advTextPrice [2].color = Color.red;
		}
		else {
			advTextPrice [2].color = Color.white;
		}

		if (coin < (priceAdvBike [3] + (priceAdvBike [3] / 3) * massLvl) * Xprice) {
			advTextPrice [3].color = Color.red;
		}
		else {
			advTextPrice [3].color = Color.white;
		}
		
		// One of two premium-button variants is shown, depending on fullVersion.
		if (fullVersion == 0)
		{
			btnFull.SetActive(true);
			btnFull2.SetActive(false);
		}
		else 
		{
			btnFull.SetActive(false);
			btnFull2.SetActive(true);
		}
	
	}

	/// <summary>
	/// Shows the background, trees and level group of the current season, hides Prev on season 1
	/// and Next on season 4, then runs the three refreshes and lowers the toSeason animator flag
	/// that the arrow handlers raise. A season outside 1–4 changes none of these objects.
	/// </summary>
	public void ToUpdateSeasonLvl(){
		if (season == 1) {
			season1Back.SetActive (true);
			season1Trees.SetActive(true);
			
			season2Back.SetActive (false);
			season2Trees.SetActive(false);
			
			season3Back.SetActive (false);
			season3Trees.SetActive(false);
			
			season4Back.SetActive (false);
			season4Trees.SetActive(false);
			
			NextLvlBtn.SetActive (true);
			PrevLvlBtn.SetActive (false);

			season1Lvl.SetActive (true);
			season2Lvl.SetActive (false);
			season3Lvl.SetActive (false);
			season4Lvl.SetActive (false);
		}
		
		if (season == 2) {
			season1Back.SetActive (false);
			season1Trees.SetActive(false);
			
			season2Back.SetActive (true);
			season2Trees.SetActive(true);
			
			season3Back.SetActive (false);
			season3Trees.SetActive(false);
			
			season4Back.SetActive (false);
			season4Trees.SetActive(false);
			
			NextLvlBtn.SetActive (true);
			PrevLvlBtn.SetActive (true);

			season1Lvl.SetActive (false);
			season2Lvl.SetActive (true);
			season3Lvl.SetActive (false);
			season4Lvl.SetActive (false);
		}
		
		if (season == 3) {
			season1Back.SetActive (false);
			season1Trees.SetActive(false);
			
			season2Back.SetActive (false);
			season2Trees.SetActive(false);
			
			season3Back.SetActive (true);
			season3Trees.SetActive(true);
			
			season4Back.SetActive (false);
			season4Trees.SetActive(false);
			
			NextLvlBtn.SetActive (true);
			PrevLvlBtn.SetActive (true);

			season1Lvl.SetActive (false);
			season2Lvl.SetActive (false);
			season3Lvl.SetActive (true);
			season4Lvl.SetActive (false);
		}
		
		if (season == 4) {
			season1Back.SetActive (false);
			season1Trees.SetActive(false);
			
			season2Back.SetActive (false);
			season2Trees.SetActive(false);
			
			season3Back.SetActive (false);
			season3Trees.SetActive(false);
			
			season4Back.SetActive (true);
			season4Trees.SetActive(true);
			
			NextLvlBtn.SetActive (false);
			PrevLvlBtn.SetActive (true);

			season1Lvl.SetActive (false);
			season2Lvl.SetActive (false);
			season3Lvl.SetActive (false);
			season4Lvl.SetActive (true);
		}
		
		// ToUpdateLvl runs last because it reads the bikeInt that ToUpdateAdv sets from season.
		ToBikeShop ();
		
		ToUpdateAdv ();
		
		ToUpdateLvl ();
		
		anim.SetBool ("toSeason", false);
	}

	/// <summary>
	/// Rewrites all translatable labels, then the settings values, and applies them to the audio
	/// sources and the snow objects. Start calls it, and so does every settings change.
	/// </summary>
	public void ToUpdateSetting() {
		ToUpdateLang ();


		soundSetText.text = soundSet + "%";
		soundSetText.transform.GetChild (0).GetComponent<TextMesh> ().text = soundSetText.text;

		musicSetText.text = musicSet + "%";
		musicSetText.transform.GetChild (0).GetComponent<TextMesh> ().text = musicSetText.text;

		// Each of the five languages is named in its own language; any other value leaves the
		// previous text.
		if (langSet == 0) {
			langSetText.text = "English";
		}
		if (langSet == 1) {
			langSetText.text = "Русский";
		}
		if (langSet == 2) {
			langSetText.text = "Українська";
		}
		if(langSet == 3){
			langSetText.text = "Français";
		}
		if(langSet == 4){
			langSetText.text = "Deutsch";
		}

		langSetText.transform.GetChild (0).GetComponent<TextMesh> ().text = langSetText.text;


		// Anti-lag 0 keeps the snow objects; 1 hides them and shows the check mark.
		if (antilagSet == 0) {
			antiLagCheck.SetActive (false);
			snow.SetActive (true);
			snow1.SetActive (true);
		}
		else {
			antiLagCheck.SetActive (true);
			snow.SetActive (false);
			snow1.SetActive (false);
		}


		// The cast to float comes before the division, so 70 gives 0.7 instead of integer 0.
		music.volume = (float)musicSet / 100;
		btnSound.volume = (float)soundSet / 100;
	}
	/// <summary>
	/// Fills every menu label for langSet 0–4 and then copies each label into its child. The
	/// free-coin labels follow the same level bands as the rewarded-ad payout. A langSet outside
	/// 0–4 leaves the labels as they were but still copies them.
	/// </summary>
	public void ToUpdateLang() {


		if (langSet == 0) {

			settText.text = "Setting";
			soundText.text = "Sound";
			musicText.text = "Music";
			langText.text = "Language";
			antiLagText.text = "Anti-lag";

			speedText.text = "Speed";
			speedRotText.text = "Rotation";
			tireGripText.text = "Tire grip";
			massText.text = "Mass";

			BuyCoinsText.text = "Free";
			PremiumText.text = "Premium";
			Premium1Text.text = "-No Ads" + System.Environment.NewLine + "-Unlock" + System.Environment.NewLine + "all levels";
			// Reward text by level band, matching HandleShowResult. A lvl above 60 leaves these
			// labels unchanged.
			if (lvl <= 15){
				GetCoinsFree0Text.text = "1000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+1000" + System.Environment.NewLine + "Free";
				GetCoinsFree2Text.text = "+1000" + System.Environment.NewLine + "Free";
			
			}
			if (lvl >= 16 && lvl <= 30)
			{
				GetCoinsFree0Text.text = "2000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+2000" + System.Environment.NewLine + "Free";
				GetCoinsFree2Text.text = "+2000" + System.Environment.NewLine + "Free";
			}
			if (lvl >= 31 && lvl <= 45)
			{
				GetCoinsFree0Text.text = "4000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+4000" + System.Environment.NewLine + "Free";
				GetCoinsFree2Text.text = "+4000" + System.Environment.NewLine + "Free";
			}
			if (lvl >= 46 && lvl <= 60)
			{
				GetCoinsFree0Text.text = "8000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+8000" + System.Environment.NewLine + "Free";
				GetCoinsFree2Text.text = "+8000" + System.Environment.NewLine + "Free";
			}
			BuyWindowText.text = "Not enough" + System.Environment.NewLine + "coins";
			ShopCoinsText.text = "Shop" + System.Environment.NewLine + "coins";
			SoonText.text = "Soon";
			
			BuyPremText.text = "Premium";
			BuyPremText2.text = "-No Ads" + System.Environment.NewLine + "-Unlock all levels" + System.Environment.NewLine + "-Full pumping";
			LaterRateText.text = "Later";
			NowRateText.text = "Rate" + System.Environment.NewLine + "now";
			RateText.text = "Rate" + System.Environment.NewLine + "the game";
			noShowRateText.text = "no more show";
		}

		if (langSet == 1) {
			
			settText.text = "Настройки";
			soundText.text = "Звук";
			musicText.text = "Музыка";
			langText.text = "Язык";
			antiLagText.text = "Анти-лаг";

			speedText.text = "Скорость";
			speedRotText.text = "Поворот";
			tireGripText.text = "Сцепление";
			massText.text = "Вес";

			BuyCoinsText.text = "Бесплатно";
			PremiumText.text = "Премиум";
			Premium1Text.text = "-Нет рекламы" + System.Environment.NewLine + "-Разблокировка" + System.Environment.NewLine + "все уровни";


			if (lvl <= 15){
				GetCoinsFree0Text.text = "1000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+1000" + System.Environment.NewLine + "Бесплатно";
				GetCoinsFree2Text.text = "+1000" + System.Environment.NewLine + "Бесплатно";
			
			}
			if (lvl >= 16 && lvl <= 30)
			{
				GetCoinsFree0Text.text = "2000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+2000" + System.Environment.NewLine + "Бесплатно";
				GetCoinsFree2Text.text = "+2000" + System.Environment.NewLine + "Бесплатно";
			}
			if (lvl >= 31 && lvl <= 45)
			{
				GetCoinsFree0Text.text = "4000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+4000" + System.Environment.NewLine + "Бесплатно";
				GetCoinsFree2Text.text = "+4000" + System.Environment.NewLine + "Бесплатно";
			}
			if (lvl >= 46 && lvl <= 60)
			{
				GetCoinsFree0Text.text = "8000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+8000" + System.Environment.NewLine + "Бесплатно";
				GetCoinsFree2Text.text = "+8000" + System.Environment.NewLine + "Бесплатно";
			}
			BuyWindowText.text = "Недостаточно" + System.Environment.NewLine + "монет";
			ShopCoinsText.text = "Магазин" + System.Environment.NewLine + "монет";
			SoonText.text = "Скоро";

			BuyPremText.text = "Премиум";
			BuyPremText2.text = "-Нет рекламы" + System.Environment.NewLine + "-Разблокировка все уровни" + System.Environment.NewLine + "-Полная прокачка";
			LaterRateText.text = "Позже";
			NowRateText.text = "Оценить";
			RateText.text = "Оцените игру";
			noShowRateText.text = "больше не показывать";

		}

		if (langSet == 2) {

			settText.text = "Налаштування";
			soundText.text = "Звук";
			musicText.text = "Музика";
			langText.text = "Мова";
			antiLagText.text = "Анті-лаг";

			speedText.text = "Швидкість";
			speedRotText.text = "Поворот";
			tireGripText.text = "Зчеплення";
			massText.text = "Вага";

			BuyCoinsText.text = "Безкоштовно";
			PremiumText.text = "Преміум";
			Premium1Text.text = "-Немає реклам" + System.Environment.NewLine + "-Розблокування" + System.Environment.NewLine + "всіх рівнів";

			if (lvl <= 15){
				GetCoinsFree0Text.text = "1000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+1000" + System.Environment.NewLine + "Безкоштовно";
				GetCoinsFree2Text.text = "+1000" + System.Environment.NewLine + "Безкоштовно";
			
			}
			if (lvl >= 16 && lvl <= 30)
			{
				GetCoinsFree0Text.text = "2000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+2000" + System.Environment.NewLine + "Безкоштовно";
				GetCoinsFree2Text.text = "+2000" + System.Environment.NewLine + "Безкоштовно";
			}
			if (lvl >= 31 && lvl <= 45)
			{
				GetCoinsFree0Text.text = "4000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+4000" + System.Environment.NewLine + "Безкоштовно";
				GetCoinsFree2Text.text = "+4000" + System.Environment.NewLine + "Безкоштовно";
			}
			if (lvl >= 46 && lvl <= 60)
			{
				GetCoinsFree0Text.text = "8000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+8000" + System.Environment.NewLine + "Безкоштовно";
				GetCoinsFree2Text.text = "+8000" + System.Environment.NewLine + "Безкоштовно";
			}

			BuyWindowText.text = "Недостатньо" + System.Environment.NewLine + "монет";
			ShopCoinsText.text = "Магазин" + System.Environment.NewLine + "монет";
			SoonText.text = "Скоро";

			BuyPremText.text = "Преміум";
			BuyPremText2.text = "-Немає реклам" + System.Environment.NewLine + "-Розблокування всіх рівнів" + System.Environment.NewLine + "-Full pumping";
			LaterRateText.text = "Пізніше";
			NowRateText.text = "Оцінити";
			RateText.text = "Оцініть гру";
			noShowRateText.text = "більше не показати";

		}
		if (langSet == 3) {

			settText.text = "Paramètres";
			soundText.text = "Sound";
			musicText.text = "Musique";
			langText.text = "Langue";
			antiLagText.text = "Anti-Lag";

			speedText.text = "Vitesse";
			speedRotText.text = "Tourner";
			tireGripText.text = "Embrayage";
			massText.text = "Poids";

			BuyCoinsText.text = "Gratuit";
			PremiumText.text = "Prime";
			Premium1Text.text = "-Pas de publicité" + System.Environment.NewLine + "-Débloquer" + System.Environment.NewLine + "tous les niveaux";

			if (lvl <= 15){
				GetCoinsFree0Text.text = "1000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+1000" + System.Environment.NewLine + "Gratuit";
				GetCoinsFree2Text.text = "+1000" + System.Environment.NewLine + "Gratuit";
			
			}
			if (lvl >= 16 && lvl <= 30)
			{
				GetCoinsFree0Text.text = "2000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+2000" + System.Environment.NewLine + "Gratuit";
				GetCoinsFree2Text.text = "+2000" + System.Environment.NewLine + "Gratuit";
			}
			if (lvl >= 31 && lvl <= 45)
			{
				GetCoinsFree0Text.text = "4000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+4000" + System.Environment.NewLine + "Gratuit";
				GetCoinsFree2Text.text = "+4000" + System.Environment.NewLine + "Gratuit";
			}
			if (lvl >= 46 && lvl <= 60)
			{
				GetCoinsFree0Text.text = "8000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+8000" + System.Environment.NewLine + "Gratuit";
				GetCoinsFree2Text.text = "+8000" + System.Environment.NewLine + "Gratuit";
			}

			BuyWindowText.text = "pas assez" + System.Environment.NewLine + "de pièces";
			ShopCoinsText.text = "Magasin" + System.Environment.NewLine + "de pièces";
			SoonText.text = "Bientôt";

			BuyPremText.text = "Prime";
			BuyPremText2.text = "-Pas de publicité" + System.Environment.NewLine + "-Débloquer tous les niveaux" + System.Environment.NewLine +  "-Pompage full";
			LaterRateText.text = "Plus tard";
			NowRateText.text = "Taux";
			RateText.text = "Jeu de taux";
			noShowRateText.text = "non plus montrer";

		}

		if (langSet == 4) {

			settText.text = "Einstellungen";
			soundText.text = "Sound";
			musicText.text = "Musik";
			langText.text = "Sprache";
			antiLagText.text = "Anti-Lag";

			speedText.text = "Schnelle";
			speedRotText.text = "Schalten";
			tireGripText.text = "Clutch";
			massText.text = "Masse";

			BuyCoinsText.text = "Kostenlos";
			PremiumText.text = "Premium";
			Premium1Text.text = "-Keine werbung" + System.Environment.NewLine + "-Schalte" + System.Environment.NewLine + "alle Ebenen";

			if (lvl <= 15){
				GetCoinsFree0Text.text = "1000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+1000" + System.Environment.NewLine + "Kostenlos";
				GetCoinsFree2Text.text = "+1000" + System.Environment.NewLine + "Kostenlos";
			
			}
			if (lvl >= 16 && lvl <= 30)
			{
				GetCoinsFree0Text.text = "2000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+2000" + System.Environment.NewLine + "Kostenlos";
				GetCoinsFree2Text.text = "+2000" + System.Environment.NewLine + "Kostenlos";
			}
			if (lvl >= 31 && lvl <= 45)
			{
				GetCoinsFree0Text.text = "4000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+4000" + System.Environment.NewLine + "Kostenlos";
				GetCoinsFree2Text.text = "+4000" + System.Environment.NewLine + "Kostenlos";
			}
			if (lvl >= 46 && lvl <= 60)
			{
				GetCoinsFree0Text.text = "8000" + System.Environment.NewLine + "Coins";
				GetCoinsFree1Text.text = "+8000" + System.Environment.NewLine + "Kostenlos";
				GetCoinsFree2Text.text = "+8000" + System.Environment.NewLine + "Kostenlos";
			}
			BuyWindowText.text = "Nicht genug" + System.Environment.NewLine + "münzen";
			ShopCoinsText.text = "Münzen-" + System.Environment.NewLine + "shop";
			SoonText.text = "Demnächst";

			BuyPremText.text = "Premium";
			BuyPremText2.text = "-Keine werbung" + System.Environment.NewLine + "-Schalte alle Ebenen" + System.Environment.NewLine + "-Voll pumpen";
			LaterRateText.text = "Später";
			NowRateText.text = "Rate";
			RateText.text = "Rate-Spiel";
			noShowRateText.text = "zeigen nun nicht mehr";

		}

		// The copies run after the language blocks, so each child shows the chosen language. This
		// includes labels such as BuyCoins1Text and PricePremText, which no language block sets.
		settText.transform.GetChild (0).GetComponent<TextMesh> ().text = settText.text;

		soundText.transform.GetChild (0).GetComponent<TextMesh> ().text = soundText.text;
		musicText.transform.GetChild (0).GetComponent<TextMesh> ().text = musicText.text;
		langText.transform.GetChild (0).GetComponent<TextMesh> ().text = langText.text;
		antiLagText.transform.GetChild (0).GetComponent<TextMesh> ().text = antiLagText.text;

		speedText.transform.GetChild (0).GetComponent<TextMesh> ().text = speedText.text;
		speedRotText.transform.GetChild (0).GetComponent<TextMesh> ().text = speedRotText.text;
		tireGripText.transform.GetChild (0).GetComponent<TextMesh> ().text = tireGripText.text;
		massText.transform.GetChild (0).GetComponent<TextMesh> ().text = massText.text;

		BuyCoinsText.transform.GetChild (0).GetComponent<TextMesh> ().text = BuyCoinsText.text;
		BuyCoins1Text.transform.GetChild (0).GetComponent<TextMesh> ().text = BuyCoins1Text.text;
		BuyCoins2Text.transform.GetChild (0).GetComponent<TextMesh> ().text = BuyCoins2Text.text;

		BuyPremiumText.transform.GetChild (0).GetComponent<TextMesh> ().text = BuyPremiumText.text;
		PremiumText.transform.GetChild (0).GetComponent<TextMesh> ().text = PremiumText.text;
		Premium1Text.transform.GetChild (0).GetComponent<TextMesh> ().text = Premium1Text.text;

		GetCoinsFree0Text.transform.GetChild (0).GetComponent<TextMesh> ().text = GetCoinsFree0Text.text;
		GetCoinsFree1Text.transform.GetChild (0).GetComponent<TextMesh> ().text = GetCoinsFree1Text.text;
		GetCoinsFree2Text.transform.GetChild (0).GetComponent<TextMesh> ().text = GetCoinsFree2Text.text;

		BuyWindowText.transform.GetChild (0).GetComponent<TextMesh> ().text = BuyWindowText.text;
		ShopCoinsText.transform.GetChild (0).GetComponent<TextMesh> ().text = ShopCoinsText.text;
		SoonText.transform.GetChild (0).GetComponent<TextMesh> ().text = SoonText .text;
		
		BuyPremText.transform.GetChild(0).GetComponent<TextMesh>().text = BuyPremText.text;
		BuyPremText2.transform.GetChild(0).GetComponent<TextMesh>().text = BuyPremText2.text;
		PricePremText.transform.GetChild (0).GetComponent<TextMesh> ().text = PricePremText.text;

		LaterRateText.transform.GetChild (0).GetComponent<TextMesh> ().text = LaterRateText.text;
		NowRateText.transform.GetChild (0).GetComponent<TextMesh> ().text = NowRateText.text;
		RateText.transform.GetChild (0).GetComponent<TextMesh> ().text = RateText.text;
		noShowRateText.transform.GetChild (0).GetComponent<TextMesh> ().text = noShowRateText.text;

	}


	/// <summary>
	/// Swaps between menu1 and the settings panel, refreshes the settings and lowers the toSetting
	/// animator flag.
	/// </summary>
	public void ToUpdateSetting1() {

		if(!MenuSett.activeSelf){
			menu1.SetActive(false);
			MenuSett.SetActive(true);
		}
		else {
			menu1.SetActive(true);
			MenuSett.SetActive(false);
		}
		ToUpdateSetting();
		
		anim.SetBool ("toSetting", false);
	}

	/// <summary>
	/// Finishes a panel change requested through toMenuName: it shows the moto shop, coin shop or
	/// level page, clears the name, redraws upgrades, levels and bike, then lowers toMotoShop. The
	/// coin-shop branch turns menu2 off, while the other two turn it on.
	/// </summary>
	public void ToMenu () {
		if (toMenuName == "toMenuMotoShop") {

			menu2.SetActive(true);

			MenuMotoShop.SetActive (true);
			MenuLvl.SetActive (false);
			MenuShop.SetActive (false);
			toMenuName = string.Empty;
			
		}
		if (toMenuName == "toMenuShop") {

			menu2.SetActive(false);

			MenuShop.SetActive (true);
			toMenuName = string.Empty;
		}
		if (toMenuName == "toMenuLvl") {

			menu2.SetActive(true);

			MenuMotoShop.SetActive (false);
			MenuLvl.SetActive (true);
			MenuShop.SetActive (false);
			toMenuName = string.Empty;
		}
		
		// The redraw runs even when toMenuName matched none of the three names.
		ToUpdateAdv ();
		ToUpdateLvl ();
		
		ToBikeShop ();
		
		anim.SetBool ("toMotoShop", false);
	}
	/// <summary>
	/// Like ToMenu but for the coin shop only. Any other toMenuName value is left set, and only the
	/// redraw runs before toShop is lowered.
	/// </summary>
	public void ToShop() {
		if (toMenuName == "toMenuShop") {

			menu2.SetActive(false);

			MenuShop.SetActive (true);
			toMenuName = string.Empty;
		}
		
		ToUpdateAdv ();
		ToUpdateLvl ();
		
		ToBikeShop ();
		
		anim.SetBool ("toShop", false);	
	}
}
