/*
 * Handles clicks for every main-menu button; the buttons share this script and are told apart by
 * GameObject name. Start takes panel and toggle references from MenuHandler on the "MenuHandler"
 * object, so that object must be in the scene. Each click plays the button sound. It then loads
 * the next scene in build order, swaps panels, toggles sound or music, opens a web page, or quits.
 */
using UnityEngine;
public class MenuButtonClicks : MonoBehaviour {

	private GameObject menuFinder;
	private GameObject MainMenuPanel;
	private GameObject exitDialogPanel;
	private GameObject SettingPanel;
	private GameObject chapterPanelBackGround;
	private GameObject chapterPanel;
	private GameObject HelpPanel;
	private GameObject briefingPanel;
	private GameObject chp1Panel;
	private GameObject chp2Panel;
	private GameObject SoundOnButton;
	private GameObject SoundOffButton;
	private GameObject MusicOnButton;
	private GameObject MusicOffButton;
	public static int rightArrowNo ;
	private static int selectedLevel;
	private GameObject LoadingSprite;
	private GameObject FeatureGraphicSp;
	private SoundHandler soundObj;
	
	// Use this for initialization
	
	void Start () 
	{
		menuFinder = GameObject.Find("MenuHandler");
		MainMenuPanel = menuFinder.GetComponent<MenuHandler>().MainMenuPanel;
		exitDialogPanel = menuFinder.GetComponent<MenuHandler>().ExitDialogPanel;
		SoundOnButton = menuFinder.GetComponent<MenuHandler>().SoundOnBtn;
		SoundOffButton = menuFinder.GetComponent<MenuHandler>().SoundOffBtn;
		SettingPanel = menuFinder.GetComponent<MenuHandler>().SettingPanel;
		MusicOnButton = menuFinder.GetComponent<MenuHandler>().MusicOnBtn;
		MusicOffButton = menuFinder.GetComponent<MenuHandler>().MusicOffBtn;
		soundObj = menuFinder.GetComponent<SoundHandler>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnClick()
	{
		soundObj.PlayButtonSound();
		// Name comparisons are exact and case-sensitive, so the sound-off button must be named
		// "btnSoundOFF" while the music-off button is "btnMusicOff".
		if(this.name == "btnPlay")
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
		else if(this.name == "btnBack")
		{
			MainMenuPanel.SetActive(true);
			SettingPanel.SetActive(false);
		}
		else if(this.name == "btnExit")			
		{
			
			MainMenuPanel.SetActive(false);
			exitDialogPanel.SetActive(true);
		}
		else if(this.name == "btnSoundOn")
		{
			// The On button shows while sound is on, so clicking it turns sound off. It stores
			// "False" for MenuHandler.Start to read on the next load, swaps in the Off button and
			// mutes all audio through the listener volume.
			PlayerPrefs.SetString("SoundValue", "False");
			this.gameObject.SetActive(false);
			SoundOffButton.SetActive(true);
			AudioListener.volume = 0;
		}
		else if(this.name == "btnSoundOFF")
		{
			PlayerPrefs.SetString("SoundValue", "True");
			this.gameObject.SetActive(false);
			SoundOnButton.SetActive(true);
			AudioListener.volume = 1;
		}
		else if(this.name == "btnMusicOn")
		{
			PlayerPrefs.SetString("MusicValue", "False");
			this.gameObject.SetActive(false);
			MusicOffButton.SetActive(true);
			// Music is only the MenuHandler object's own AudioSource, so muting it leaves other
			// sounds at their volume.
			menuFinder.GetComponent<AudioSource>().volume = 0;
		}		
		else if(this.name == "btnMusicOff")
		{
			PlayerPrefs.SetString("MusicValue", "True");
			this.gameObject.SetActive(false);
			MusicOnButton.SetActive(true);
			menuFinder.GetComponent<AudioSource>().volume = 1;
		}
		else if(this.name == "btnShare")
		{
			
		}
		else if(this.name == "btnMore")
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
		}
		
		else if(this.name == "btnNo")
		{
			MainMenuPanel.SetActive(true);
			exitDialogPanel.SetActive(false);
		}		
		else if(this.name == "btnYes")
		{
			print("yes");
			// In the editor Application.Quit does nothing, so only the print above is visible
			// there.
			Application.Quit();
		}
	}
	
	void LoadingLevel1()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	void GameStart()
	{
		print("Selected level is" + selectedLevel);
		Application.LoadLevel(Application.loadedLevel + 1);
	}
}
