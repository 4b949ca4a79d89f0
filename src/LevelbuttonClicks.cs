/*
 * Each level button is named by its level number. A click on an unlocked level saves it as
 * SelectedLevel, shows the loading sprite and loads the next scene in build order.
 */
using UnityEngine;
using System;

public class LevelbuttonClicks : MonoBehaviour {

	private GameObject lvlHandler;
	private GameObject[] allLocks;
	private GameObject loadingSp;
	private SoundHandler soundObj;
	
	// Use this for initialization
	void Start () 
	{		
		lvlHandler = GameObject.Find("LevelHandler");
		allLocks = lvlHandler.GetComponent<SelectionHandler>().allLocks;
		loadingSp = lvlHandler.GetComponent<SelectionHandler>().loadingSp;
		soundObj = lvlHandler.GetComponent<SoundHandler>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick ()
	{
		int levelNo;
		// The name must parse as an integer: "3" means level 3, checked against allLocks[2]. A
		// level counts as unlocked when its lock object is inactive in the hierarchy.
		levelNo = Int32.Parse(this.name);
		
		if(!allLocks[levelNo-1].activeInHierarchy)
		{
			soundObj.PlayButtonSound();
			PlayerPrefs.SetInt("SelectedLevel", levelNo);
			loadingSp.SetActive(true);
			Application.LoadLevel(Application.loadedLevel + 1);
		}	
	}
}
