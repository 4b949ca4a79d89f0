/*
 * Tracks player health, which starts at 1 for full and goes down. DecreasePlayerHealth is the
 * entry point. While health stays above zero it shows the hit image and updates the health bar
 * fill and the percentage label. At zero or below it mutes all audio and sets isGameOver on the
 * ScoreScript. Start requires the "LevelHandler" object.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour {
	
	private GameObject levelhandlerObj;
	private GameObject failedPanel;
	private GameObject hudPanel;
	private GameObject blackImage;
	private GameObject redBloodImage;
	private GameObject gunView;
	private GameObject m24_gun;
	private GameObject PlayerHitImage;
	public UILabel healthLabel ;
	private bool isFirstAidAchieved;
	
	public GameObject healthBar ;
	public float healthValue ;
	
	private ScoreScript scoreObj;
	
	// Use this for initialization
	void Start () 
	{
		healthValue = 1;
		isFirstAidAchieved = false;
		
		levelhandlerObj = GameObject.Find("LevelHandler");
		scoreObj = levelhandlerObj.GetComponent<ScoreScript>();
		
		failedPanel = levelhandlerObj.GetComponent<LevelHandler>().FailedPanel;
		hudPanel = levelhandlerObj.GetComponent<LevelHandler>().HudPanel;
		redBloodImage = levelhandlerObj.GetComponent<LevelHandler>().redBloodSp;
		gunView = levelhandlerObj.GetComponent<LevelHandler>().gunView;
		m24_gun = levelhandlerObj.GetComponent<LevelHandler>().myGUn;
		
		// Refers to the same object as redBloodImage.
		PlayerHitImage = levelhandlerObj.GetComponent<LevelHandler>().redBloodSp;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void DecreasePlayerHealth(float v)
	{
		healthValue -= v;
		if(healthValue > 0)
		{		
			PlayerHitImage.SetActive(true);
			healthBar.GetComponent<UISprite>().fillAmount = healthValue;
			// The cast truncates: 0.755 gives 75.5, which becomes "75%".
			int final = (int)(healthValue * 100);
			print(final);
			healthLabel.text = final.ToString() + "%";		
		}
		else if(healthValue <= 0)
		{
			print("player health end");
			AudioListener.volume = 0;
			scoreObj.isGameOver = true;
		}
	}
	
	void HidingGunMethod()
	{
		m24_gun.GetComponent<Gun>().Zooming = false;
		m24_gun.SetActive(false);
	}
	
	void ShowIntersertialAdds()
	{
	}
}
