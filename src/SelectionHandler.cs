/*
 * Unlocks level buttons from the saved ClearedLevels count, applies the saved music setting, and
 * goes back one scene on Escape. ArrowButtons and LevelbuttonClicks read their references from
 * here.
 */
using System.Text;
using UnityEngine;
public class SelectionHandler : MonoBehaviour {
	
	public GameObject levelsPanel;
	public GameObject leftArrowButton;
	public GameObject rightArrowButton;
	public GameObject[] allLocks;
	public GameObject loadingSp;
	
	// Use this for initialization
	void Start ()
	{
		int noOfLevelsClear;
		
		noOfLevelsClear = PlayerPrefs.GetInt("ClearedLevels", 0);		
				
		EnableAllClearLevels(noOfLevelsClear);
		
		string musicV;
		
        musicV = PlayerPrefs.GetString ("MusicValue", "True");
		
		if(musicV == "True")
		{
			GetComponent<AudioSource>().volume = 1;
		}
		else if(musicV == "False")
		{
			GetComponent<AudioSource>().volume = 0;
		}		
	}
	
	// Update is called once per frame
	void Update ()
	{
	if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel - 1);
        }
	}
	
	void EnableAllClearLevels(int noOfLevelsClear)
	{
		// The inclusive bound unlocks one level past those cleared. With 0 cleared it hides
		// allLocks[0] (level 1); with 2 cleared it hides indexes 0 to 2. allLocks needs
		// noOfLevelsClear + 1 entries.
		for(int i =0; i<=noOfLevelsClear; i++)
		{
			allLocks[i].SetActive(false);
		}
	}
}
