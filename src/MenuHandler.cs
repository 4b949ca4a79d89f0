/*
 * Restores the saved sound and music settings when the menu loads and resets the level-select page
 * counter. Escape opens the exit dialog.
 */
using System.Text;
using UnityEngine;
public class MenuHandler : MonoBehaviour {

	public GameObject MainMenuPanel;
	public GameObject ExitDialogPanel;
	
	public GameObject SoundOnBtn;
	public GameObject SoundOffBtn;
	public GameObject SettingPanel;
	public GameObject MusicOnBtn;
	public GameObject MusicOffBtn;
	
	
	// Use this for initialization
	
	void Awake()
	{
	}
	void Start ()
	{
		// Puts the level-select panel back on its first page whenever the menu is entered.
		ArrowButtons.rightArrowNo = 0;
		
		string soundValue;
		string musicValue;
		
        soundValue = PlayerPrefs.GetString ("SoundValue", "True");
		musicValue = PlayerPrefs.GetString ("MusicValue", "True");
		
		print("SoundV" + soundValue);
		print("MusicV" + musicValue);
		
		// Both keys default to "True". Any value other than "True" or "False" leaves the buttons
		// and volume as they are.
		if(soundValue == "True")
		{
	
			SoundOnBtn.SetActive(true);
			SoundOffBtn.SetActive(false);
			AudioListener.volume = 1;
		}
		if(soundValue == "False")
		{

			SoundOnBtn.SetActive(false);
			SoundOffBtn.SetActive(true);
			AudioListener.volume = 0;
		}

		if(musicValue == "True")
		{
			GetComponent<AudioSource>().volume = 1;
		}
		else if(musicValue == "False")
		{
			GetComponent<AudioSource>().volume = 0;
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	if(Input.GetKeyDown(KeyCode.Escape))
		{
			ExitDialogPanel.SetActive(true);
			MainMenuPanel.SetActive(false);
        }
	}
}
