/*
 * Holds scene references that other scripts fetch from the "LevelHandler" object. On Start it
 * activates the level picked on the selection screen.
 */
using UnityEngine;
public class LevelHandler : MonoBehaviour {
	
	public GameObject [] myAllWeapons;
	public GameObject Player;
	public GameObject fpsMain;
	public GameObject HudPanel;
	public GameObject PausePanel;
	public GameObject MissionCompletePanel;
	public GameObject FailedPanel;
	public GameObject gunView;
	public GameObject myGUn;
	public GameObject redBloodSp;
	public UISprite enemyHeath;
	public GameObject[] allLevels;
	
	// Use this for initialization
	void Start () 
	{
		// SelectedLevel is 1-based and saved by LevelbuttonClicks. With no saved value it defaults
		// to 1, which activates allLevels[0].
		allLevels[PlayerPrefs.GetInt("SelectedLevel", 1) - 1].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
