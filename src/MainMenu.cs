/*
 * Runs a menu screen's buttons from single-finger touch or mouse input and keeps four persisted
 * settings: sound and music volume, language and an anti-lag switch. Each frame, Update raycasts
 * at the pointer and compares the collider's tag with each button's tag. A press arms one flag per
 * tag and shrinks the button under the pointer. A release over that same tag fires its action: it
 * drives Animator bools, loads a scene, or steps a setting. Start loads the settings from
 * PlayerPrefs. ToUpdateSetting and ToUpdateLang push the values into TextMesh labels and
 * AudioSource volumes after every change.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	/// <summary>
	/// One armed flag per button tag, shared by the touch and mouse paths. A press from one path
	/// can therefore be completed by a release from the other, as long as the release lands on the
	/// same tag.
	/// </summary>
	bool toModeBool = false;
	bool toSettBool = false;
	bool toShopBool = false;
	bool toAchBool = false;
	bool toSingleBool = false;
	bool toMultiBool = false;
	bool toLvlEditorBool = false;
	bool toMainMenuBool = false;
	bool toBackBool = false;
	bool soundDownBool = false;
	bool soundUpBool = false;
	bool musicDownBool = false;
	bool musicUpBool = false;
	bool langDownBool = false;
	bool langUpBool = false;
	bool antiLagBool = false;

	public Animator CanvasAnim;
	/// <summary>
	/// Buttons are identified only by their GameObject tags, which are compared with the tag of
	/// whatever collider the ray hits.
	/// </summary>
	public RectTransform[] Btns;
	/// <summary>
	/// Resting scales captured in Start, index-aligned with Btns. Press feedback is always computed
	/// from these, so holding a button over many frames never compounds the shrink.
	/// </summary>
	Vector3[] ScaleBtns; 
	public AudioSource btnSound;
	public AudioSource music;
	/// <summary>
	/// Volumes are percentages kept in steps of 10, langSet is an index into the five languages (0
	/// to 4), and antilagSet is 0 for off and nonzero for on.
	/// </summary>
	int soundSet;
	int musicSet;
	int antilagSet;
	int langSet;
	public GameObject antiLagCheck;
	public TextMesh soundSetText;
	public TextMesh musicSetText;
	public TextMesh langSetText;
	public TextMesh settText;
	public TextMesh soundText;
	public TextMesh musicText;
	public TextMesh langText;
	public TextMesh antiLagText;

	void Start () {
		// Must run before any Update changes a scale, or a shrunken scale would be cached as the
		// resting one.
		ScaleBtns = new Vector3[Btns.Length];
		for(int i=0; i<Btns.Length; i++)
		{
			ScaleBtns[i]=Btns[i].localScale;
		}
		// Missing keys fall back to index 1 (Русский), full volume for both sounds, and anti-lag
		// off.
		if(PlayerPrefs.HasKey("LANG_SET"))
		{
			langSet = PlayerPrefs.GetInt("LANG_SET");
		}else{
			langSet=1;
		}
		if(PlayerPrefs.HasKey("SOUND_SET"))
		{
			soundSet = PlayerPrefs.GetInt("SOUND_SET");
		}else{
			soundSet=100;
		}
		if(PlayerPrefs.HasKey("MUSIC_SET"))
		{
			musicSet = PlayerPrefs.GetInt("MUSIC_SET");
		}else{
			musicSet=100;
		}
		if(PlayerPrefs.HasKey("ANTILAG_SET"))
		{
			antilagSet = PlayerPrefs.GetInt("ANTILAG_SET");
		}else{
			antilagSet=0;
		}
		// Applies the loaded values to the labels and volumes, since nothing else does so until a
		// setting changes.
		ToUpdateSetting();
	}
	
	// Update is called once per frame
	void Update () {
		for(int i=0; i<Input.touchCount;++i)
		{
			// The world point is narrowed to a Vector2, dropping z, for the 2D physics query.
			Vector2 touchpos =Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
			// The ray is given length 0, so the test is made at the touch's world point rather
			// than along the screen-position direction.
			RaycastHit2D hit = Physics2D.Raycast(touchpos, Input.GetTouch(i).position, 0);
			
			// Touches are handled only when there is exactly one; with two or more fingers down
			// nothing is armed, fired or rescaled.
			if(Input.touchCount<=1)
			{
				if(Input.GetTouch(i).phase==TouchPhase.Stationary || Input.GetTouch(i).phase==TouchPhase.Began || Input.GetTouch(i).phase==TouchPhase.Moved)
				{
					// Press feedback shrinks the hit button to 93% of its resting x and y and sets
					// z to 1; for example, a resting scale of (2,2,1) becomes (1.86,1.86,1). Every
					// other button is restored, so sliding off a button un-shrinks it.
					for(int j=0; j<Btns.Length; j++)
					{
						if(hit.collider && Btns[j].gameObject.tag==hit.collider.tag)
						{
							Btns[j].localScale = new Vector3(ScaleBtns[j].x*0.93f,ScaleBtns[j].y*0.93f,1);
						}else{
							Btns[j].localScale = ScaleBtns[j];
						}
					}
					// A finger sliding across several buttons arms each one it passes. Only the
					// one under the release fires, because firing also requires the release hit to
					// carry that tag.
					if(hit.collider && hit.collider.tag=="Play_Btn")
					{
						toModeBool=true;
					}
					if(hit.collider && hit.collider.tag=="Sett_Btn")
					{
						toSettBool=true;
					}
					if(hit.collider && hit.collider.tag=="Back_Btn")
					{
						toBackBool=true;
					}
					if(hit.collider && hit.collider.tag=="Ach_Btn")
					{
						toAchBool=true;
					}
					if(hit.collider && hit.collider.tag=="SinglePlay_Btn")
					{
						toSingleBool=true;
					}
					if(hit.collider && hit.collider.tag=="MultiPlay_Btn")
					{
						toMultiBool=true;
					}
					if(hit.collider && hit.collider.tag=="LevelEdit_Btn")
					{
						toLvlEditorBool=true;
					}
					if(hit.collider && hit.collider.tag=="ToMenu_Btn")
					{
						toMainMenuBool=true;
					}
					if(hit.collider && hit.collider.tag=="Sound-_Btn")
					{
						soundDownBool=true;
					}
					if(hit.collider && hit.collider.tag=="Sound+_Btn")
					{
						soundUpBool=true;
					}
					if(hit.collider && hit.collider.tag=="Music-_Btn")
					{
						musicDownBool=true;
					}
					if(hit.collider && hit.collider.tag=="Music+_Btn")
					{
						musicUpBool=true;
					}
					if(hit.collider && hit.collider.tag=="Lang-_Btn")
					{
						langDownBool=true;
					}
					if(hit.collider && hit.collider.tag=="Lang+_Btn")
					{
						langUpBool=true;
					}
					if(hit.collider && hit.collider.tag=="AntiLag_Btn")
					{
						antiLagBool=true;
					}
				}
				// Every release disarms all flags, so a button fires only when the press that armed it
				// ends over it.
				if(Input.GetTouch(i).phase==TouchPhase.Ended)
				{
					// All buttons return to resting scale. The click plays whenever the release is
					// over a listed button's tag, even if no flag was armed for it.
					for(int j=0; j<Btns.Length; j++)
					{
						if(hit.collider && Btns[j].gameObject.tag==hit.collider.tag)
						{
							Btns[j].localScale = ScaleBtns[j];
							btnSound.Play();
						}else{
							Btns[j].localScale = ScaleBtns[j];
						}
					}
					// An action fires only when its flag was armed by a press and the release
					// lands on the same tag, which lets a press be cancelled by sliding off.
					if(hit.collider && hit.collider.tag=="Play_Btn" && toModeBool)
					{
						CanvasAnim.SetBool("toMode",true);
						toModeBool = false;
					}
					if(hit.collider && hit.collider.tag=="Sett_Btn" && toSettBool)
					{
						CanvasAnim.SetBool("toSett",true);
						toSettBool = false;
					}
					if(hit.collider && hit.collider.tag=="Back_Btn" && toBackBool)
					{
						CanvasAnim.SetBool("toSett",false);
						toBackBool = false;
					}
					if(hit.collider && hit.collider.tag=="Ach_Btn" && toAchBool)
					{
						toAchBool = false;
					}
					if(hit.collider && hit.collider.tag=="SinglePlay_Btn" && toSingleBool)
					{
						// Leaves this scene for the one named MenuLevels.
						Application.LoadLevel("MenuLevels");
						toSingleBool = false;
					}
					if(hit.collider && hit.collider.tag=="MultiPlay_Btn" && toMultiBool)
					{
						toMultiBool = false;
					}
					if(hit.collider && hit.collider.tag=="LevelEdit_Btn" && toLvlEditorBool)
					{
						toLvlEditorBool = false;
					}
					if(hit.collider && hit.collider.tag=="ToMenu_Btn" && toMainMenuBool)
					{
						CanvasAnim.SetBool("toMode",false);
						toMainMenuBool = false;
					}
					if(hit.collider && hit.collider.tag=="Sound-_Btn" && soundDownBool)
					{
						// Steps of 10 between 0 and 100. Starting from 100, ten presses reach 0,
						// and further presses leave it at 0.
						if(soundSet>0)
						{
							soundSet-=10;
						}
						// The display and AudioSource volumes are refreshed first, then the new
						// value is written under the same key that Start reads.
						ToUpdateSetting();
						PlayerPrefs.SetInt("SOUND_SET",soundSet);
						soundDownBool = false;
					}
					if(hit.collider && hit.collider.tag=="Sound+_Btn" && soundUpBool)
					{
						if(soundSet<100)
						{
							soundSet+=10;
						}
						ToUpdateSetting();
						PlayerPrefs.SetInt("SOUND_SET",soundSet);
						soundUpBool = false;
					}
					if(hit.collider && hit.collider.tag=="Music-_Btn" && musicDownBool)
					{
						if(musicSet>0)
						{
							musicSet-=10;
						}
						ToUpdateSetting();
						PlayerPrefs.SetInt("MUSIC_SET",musicSet);
						musicDownBool = false;
					}
					if(hit.collider && hit.collider.tag=="Music+_Btn" && musicUpBool)
					{
						if(musicSet<100)
						{
							musicSet+=10;
						}
						ToUpdateSetting();
						PlayerPrefs.SetInt("MUSIC_SET",musicSet);
						musicUpBool = false;
					}
					if(hit.collider && hit.collider.tag=="Lang-_Btn" && langDownBool)
					{
						// Wraps 0 down to 4, so the five languages cycle. A stored value below 0
						// snaps to 4 here, and one above 4 snaps to 0 on the next Lang+ press.
						if(langSet<=0)
						{
							langSet=4;
						}else if(langSet>0)
						{
							langSet--;
						}
						ToUpdateSetting();
						PlayerPrefs.SetInt("LANG_SET",langSet);
						langDownBool = false;
					}
					if(hit.collider && hit.collider.tag=="Lang+_Btn" && langUpBool)
					{
						// Mirror of the Lang- wrap: 3 goes to 4, and 4 wraps to 0.
						if(langSet>=4)
						{
							langSet=0;
						}else if(langSet<4)
						{
							langSet++;
						}
						ToUpdateSetting();
						PlayerPrefs.SetInt("LANG_SET",langSet);
						langUpBool = false;
					}
					if(hit.collider && hit.collider.tag=="AntiLag_Btn" && antiLagBool)
					{
						// Toggles between 0 and 1. Any nonzero value, including a malformed stored
						// one, becomes 0.
						if(antilagSet==0)
						{
							antilagSet=1;
						}else{
							antilagSet=0;
						}
						ToUpdateSetting();
						PlayerPrefs.SetInt("ANTILAG_SET",antilagSet);
						antiLagBool = false;
					}
					toModeBool = toSettBool = toShopBool = toAchBool = toSingleBool = toMultiBool = toLvlEditorBool = false;
					toMainMenuBool = toBackBool = soundDownBool = soundUpBool = musicDownBool = musicUpBool = false;
					langDownBool = langUpBool = antiLagBool = false;
				}
			}
		}
		// The mouse path mirrors the touch path but reacts only on the down and up frames of the
		// left or right button. The shrink is applied once on press and stays until release, with
		// no per-frame tracking while the button is held.
		if(Input.GetMouseButtonDown(0)||Input.GetMouseButtonDown(1))
		{
			Vector2 touchpos =Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Same zero-length point test as the touch path, at the mouse's world position.
			RaycastHit2D hit = Physics2D.Raycast(touchpos, Input.mousePosition, 0);
			for(int j=0; j<Btns.Length; j++)
			{
				if(hit.collider && Btns[j].gameObject.tag==hit.collider.tag)
				{
					Btns[j].localScale = new Vector3(ScaleBtns[j].x*0.93f,ScaleBtns[j].y*0.93f,1);
				}else{
					Btns[j].localScale = ScaleBtns[j];
				}
			}
			if(hit.collider && hit.collider.tag=="Play_Btn")
			{
				// Only the mouse path sets playBtnOff. Every mouse release clears it,
				// wherever the pointer is.
				CanvasAnim.SetBool("playBtnOff",true);
				toModeBool=true;
			}
			if(hit.collider && hit.collider.tag=="Sett_Btn")
			{
				toSettBool=true;
			}
			if(hit.collider && hit.collider.tag=="Back_Btn")
			{
				toBackBool=true;
			}
			if(hit.collider && hit.collider.tag=="Ach_Btn")
			{
				toAchBool=true;
			}
			if(hit.collider && hit.collider.tag=="SinglePlay_Btn")
			{
				toSingleBool=true;
			}
			if(hit.collider && hit.collider.tag=="MultiPlay_Btn")
			{
				toMultiBool=true;
			}
			if(hit.collider && hit.collider.tag=="LevelEdit_Btn")
			{
				toLvlEditorBool=true;
			}
			if(hit.collider && hit.collider.tag=="ToMenu_Btn")
			{
				toMainMenuBool=true;
			}
			if(hit.collider && hit.collider.tag=="Sound-_Btn")
			{
				soundDownBool=true;
			}
			if(hit.collider && hit.collider.tag=="Sound+_Btn")
			{
				soundUpBool=true;
			}
			if(hit.collider && hit.collider.tag=="Music-_Btn")
			{
				musicDownBool=true;
			}
			if(hit.collider && hit.collider.tag=="Music+_Btn")
			{
				musicUpBool=true;
			}
			if(hit.collider && hit.collider.tag=="Lang-_Btn")
			{
				langDownBool=true;
			}
			if(hit.collider && hit.collider.tag=="Lang+_Btn")
			{
				langUpBool=true;
			}
			if(hit.collider && hit.collider.tag=="AntiLag_Btn")
			{
				antiLagBool=true;
			}
		}
		// Release handling matches the touch Ended branch: restore scales, play the click, fire
		// the action if its flag is armed and the tag still matches, then clear every flag.
		if(Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1))
		{
			Vector2 touchpos =Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast(touchpos, Input.mousePosition, 0);
			for(int j=0; j<Btns.Length; j++)
			{
				if(hit.collider && Btns[j].gameObject.tag==hit.collider.tag)
				{
					Btns[j].localScale = ScaleBtns[j];
					btnSound.Play();
				}else{
					Btns[j].localScale = ScaleBtns[j];
				}
			}
			CanvasAnim.SetBool("playBtnOff",false);
			// As with touch, Play_Btn needs both its armed flag and a release over the same tag
			// before the Animator moves to the mode view.
			if(hit.collider && hit.collider.tag=="Play_Btn" && toModeBool)
			{
				CanvasAnim.SetBool("toMode",true);
				toModeBool = false;
			}
			if(hit.collider && hit.collider.tag=="Sett_Btn" && toSettBool)
			{
				CanvasAnim.SetBool("toSett",true);
				toSettBool = false;
			}
			if(hit.collider && hit.collider.tag=="Back_Btn" && toBackBool)
			{
				CanvasAnim.SetBool("toSett",false);
				toBackBool = false;
			}
			if(hit.collider && hit.collider.tag=="Ach_Btn" && toAchBool)
			{
				toAchBool = false;
			}
			if(hit.collider && hit.collider.tag=="SinglePlay_Btn" && toSingleBool)
			{
				Application.LoadLevel("MenuLevels");
				toSingleBool = false;
			}
			if(hit.collider && hit.collider.tag=="MultiPlay_Btn" && toMultiBool)
			{
				toMultiBool = false;
			}
			if(hit.collider && hit.collider.tag=="LevelEdit_Btn" && toLvlEditorBool)
			{
				toLvlEditorBool = false;
			}
			if(hit.collider && hit.collider.tag=="ToMenu_Btn" && toMainMenuBool)
			{
				CanvasAnim.SetBool("toMode",false);
				toMainMenuBool = false;
			}
			// Volume and language steps follow the same bounds and wrap rules as the touch path,
			// each followed by a refresh and a PlayerPrefs write.
			if(hit.collider && hit.collider.tag=="Sound-_Btn" && soundDownBool)
			{
				if(soundSet>0)
				{
					soundSet-=10;
				}
				ToUpdateSetting();
				PlayerPrefs.SetInt("SOUND_SET",soundSet);
				soundDownBool = false;
			}
			if(hit.collider && hit.collider.tag=="Sound+_Btn" && soundUpBool)
			{
				if(soundSet<100)
				{
					soundSet+=10;
				}
				ToUpdateSetting();
				PlayerPrefs.SetInt("SOUND_SET",soundSet);
				soundUpBool = false;
			}
			if(hit.collider && hit.collider.tag=="Music-_Btn" && musicDownBool)
			{
				if(musicSet>0)
				{
					musicSet-=10;
				}
				ToUpdateSetting();
				PlayerPrefs.SetInt("MUSIC_SET",musicSet);
				musicDownBool = false;
			}
			if(hit.collider && hit.collider.tag=="Music+_Btn" && musicUpBool)
			{
				if(musicSet<100)
				{
					musicSet+=10;
				}
				ToUpdateSetting();
				PlayerPrefs.SetInt("MUSIC_SET",musicSet);
				musicUpBool = false;
			}
			if(hit.collider && hit.collider.tag=="Lang-_Btn" && langDownBool)
			{
				if(langSet<=0)
				{
					langSet=4;
				}else if(langSet>0)
				{
					langSet--;
				}
				ToUpdateSetting();
				PlayerPrefs.SetInt("LANG_SET",langSet);
				langDownBool = false;
			}
			if(hit.collider && hit.collider.tag=="Lang+_Btn" && langUpBool)
			{
				if(langSet>=4)
				{
					langSet=0;
				}else if(langSet<4)
				{
					langSet++;
				}
				ToUpdateSetting();
				PlayerPrefs.SetInt("LANG_SET",langSet);
				langUpBool = false;
			}
			if(hit.collider && hit.collider.tag=="AntiLag_Btn" && antiLagBool)
			{
				if(antilagSet==0)
				{
					antilagSet=1;
				}else{
					antilagSet=0;
				}
				ToUpdateSetting();
				PlayerPrefs.SetInt("ANTILAG_SET",antilagSet);
				antiLagBool = false;
			}
			toModeBool = toSettBool = toShopBool = toAchBool = toSingleBool = toMultiBool = toLvlEditorBool = false;
			toMainMenuBool = toBackBool = soundDownBool = soundUpBool = musicDownBool = musicUpBool = false;
			langDownBool = langUpBool = antiLagBool = false;
		}
	}
	/// <summary>
	/// Rebuilds everything shown from the four setting fields. It must run after any field changes,
	/// because the labels and volumes hold no link back to those fields.
	/// </summary>
	public void ToUpdateSetting()
	{
		// Translates the static labels before the value texts below are set.
		ToUpdateLang();
		soundSetText.text = soundSet+"%";
		// Each value label's first child carries a second TextMesh that is given the same text, so
		// the two always show the same value.
		soundSetText.transform.GetChild(0).GetComponent<TextMesh>().text = soundSetText.text;
		musicSetText.text = musicSet+"%";
		musicSetText.transform.GetChild(0).GetComponent<TextMesh>().text = musicSetText.text;
		// Percent is mapped to AudioSource volume: 70 becomes 0.7, and 0 mutes.
		music.volume = (float)musicSet/100;
		btnSound.volume = (float)soundSet/100;
		// Language names are chosen by index. A value outside 0 to 4 matches no branch and leaves
		// the previous name in place.
		if(langSet==0)
		{
			langSetText.text = "English";
		}
		if(langSet==1)
		{
			langSetText.text = "Русский";
		}
		if(langSet==2)
		{
			langSetText.text = "Українська";
		}
		if(langSet==3)
		{
			langSetText.text = "Français";
		}
		if(langSet==4)
		{
			langSetText.text = "Deutsch";
		}
		langSetText.transform.GetChild(0).GetComponent<TextMesh>().text =langSetText.text;
		// Any nonzero value, including a malformed stored one, shows the check mark. The AntiLag
		// toggle then resets such a value to 0.
		if(antilagSet==0)
		{
			antiLagCheck.SetActive(false);
		}else{
			antiLagCheck.SetActive(true);
		}
	}
	/// <summary>
	/// Sets the settings-screen captions in the language at langSet, one block per index from 0 to
	/// 4. Any other index leaves every caption unchanged.
	/// </summary>
	public void ToUpdateLang()
	{
		if(langSet==0)
		{
			settText.text = "Setting";
			soundText.text = "Sound";
			musicText.text = "Music";
			langText.text = "Language";
			antiLagText.text = "Anti-lag";
			// Each caption's first child TextMesh gets the same string as its parent, matching the
			// pattern used for the value labels.
			settText.transform.GetChild(0).GetComponent<TextMesh>().text =settText.text;
			soundText.transform.GetChild(0).GetComponent<TextMesh>().text =soundText.text;
			musicText.transform.GetChild(0).GetComponent<TextMesh>().text =musicText.text;
			langText.transform.GetChild(0).GetComponent<TextMesh>().text =langText.text;
			antiLagText.transform.GetChild(0).GetComponent<TextMesh>().text =antiLagText.text;
		}
		if(langSet==1)
		{
			settText.text = "Настройки";
			soundText.text = "Звук";
			musicText.text = "Музыка";
			langText.text = "Язык";
			antiLagText.text = "Анти-лаг";
			settText.transform.GetChild(0).GetComponent<TextMesh>().text =settText.text;
			soundText.transform.GetChild(0).GetComponent<TextMesh>().text =soundText.text;
			musicText.transform.GetChild(0).GetComponent<TextMesh>().text =musicText.text;
			langText.transform.GetChild(0).GetComponent<TextMesh>().text =langText.text;
			antiLagText.transform.GetChild(0).GetComponent<TextMesh>().text =antiLagText.text;
		}
		if(langSet==2)
		{
			settText.text = "Налаштування";
			soundText.text = "Звук";
			musicText.text = "Музика";
			langText.text = "Мова";
			antiLagText.text = "Анті-лаг";
			settText.transform.GetChild(0).GetComponent<TextMesh>().text =settText.text;
			soundText.transform.GetChild(0).GetComponent<TextMesh>().text =soundText.text;
			musicText.transform.GetChild(0).GetComponent<TextMesh>().text =musicText.text;
			langText.transform.GetChild(0).GetComponent<TextMesh>().text =langText.text;
			antiLagText.transform.GetChild(0).GetComponent<TextMesh>().text =antiLagText.text;
		}
		if(langSet==3)
		{
			settText.text = "Paramètres";
			soundText.text = "Sound";
			musicText.text = "Musique";
			langText.text = "Langue";
			antiLagText.text = "Anti-Lag";
			settText.transform.GetChild(0).GetComponent<TextMesh>().text =settText.text;
			soundText.transform.GetChild(0).GetComponent<TextMesh>().text =soundText.text;
			musicText.transform.GetChild(0).GetComponent<TextMesh>().text =musicText.text;
			langText.transform.GetChild(0).GetComponent<TextMesh>().text =langText.text;
			antiLagText.transform.GetChild(0).GetComponent<TextMesh>().text =antiLagText.text;
		}
		if(langSet==4)
		{
			settText.text = "Einstellungen";
			soundText.text = "Sound";
			musicText.text = "Musik";
			langText.text = "Sprache";
			antiLagText.text = "Anti-Lag";
			settText.transform.GetChild(0).GetComponent<TextMesh>().text =settText.text;
			soundText.transform.GetChild(0).GetComponent<TextMesh>().text =soundText.text;
			musicText.transform.GetChild(0).GetComponent<TextMesh>().text =musicText.text;
			langText.transform.GetChild(0).GetComponent<TextMesh>().text =langText.text;
			antiLagText.transform.GetChild(0).GetComponent<TextMesh>().text =antiLagText.text;
		}
	}
}
