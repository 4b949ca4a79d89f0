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
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
