using UnityEngine;
using System;

public class LevelbuttonClicks : MonoBehaviour {

	private GameObject lvlHandler;
	private GameObject[] allLocks;
	private GameObject sp;
	private SoundHandler soundObj;
	
	// Use this for initialization
	void Start () 
	{		
		lvlHandler = GameObject.Find("LevelHandler");
		allLocks = lvlHandler.GetComponent<SelectionHandler>().allLocks;
		sp = lvlHandler.GetComponent<SelectionHandler>().loadingSp;
		soundObj = lvlHandler.GetComponent<SoundHandler>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick ()
	{
		int s;
		s = Int32.Parse(this.name);
		
		if(!allLocks[s-1].activeInHierarchy)
		{
			soundObj.PlayButtonSound();
			PlayerPrefs.SetInt("SelectedLevel", s);
			sp.SetActive(true);
			Application.LoadLevel(Application.loadedLevel + 1);
		}	
	}
}
