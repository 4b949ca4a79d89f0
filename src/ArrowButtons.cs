/*
 * Pages the level-selection panel left and right with two arrow buttons. Both buttons run this
 * script and share the static page counter rightArrowNo, which runs from 0 to 2. On each click the
 * script plays the button sound, steps the counter and plays the matching panel animation. It also
 * shows or hides an arrow so that neither button can step past either end.
 */
using UnityEngine;


public class ArrowButtons : MonoBehaviour 
{
	/// <summary>
	/// Static so both arrow instances see the same page, and the value outlives scene loads;
	/// MenuHandler.Start sets it back to 0.
	/// </summary>
	public static int rightArrowNo = 0;
	private GameObject lvlHandler;
	private GameObject leftBtn;
	private GameObject rightBtn;
	private GameObject LevelsPanel;
	private SoundHandler soundObj;
	// Use this for initialization
	void Start () 
	{
		lvlHandler = GameObject.Find("LevelHandler");
		leftBtn = lvlHandler.GetComponent<SelectionHandler>().leftArrowButton;
		rightBtn = lvlHandler.GetComponent<SelectionHandler>().rightArrowButton;
		LevelsPanel = lvlHandler.GetComponent<SelectionHandler>().levelsPanel;
		soundObj = lvlHandler.GetComponent<SoundHandler>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick()
	{
		soundObj.PlayButtonSound();
		if(this.name == "btnRight")
		{
			print(this.name);
			rightArrowNo+=1;
			print(rightArrowNo);
			if(rightArrowNo == 1)
			{
				leftBtn.SetActive(true);
				LevelsPanel.animation.Play("anim_p1");
			}
			else if( rightArrowNo == 2)
			{					
				LevelsPanel.animation.Play("anim_p2");
				this.gameObject.SetActive(false);
			}
		}
		else if( this.name == "btnLeft")
		{
			print(this.name);
			rightArrowNo-=1;
			if(rightArrowNo == 0)			
			{		
				this.gameObject.SetActive(false);
				LevelsPanel.animation.Play("anim_leftp1");
			}
			else if( rightArrowNo == 1)			
			{
				rightBtn.SetActive(true);
				LevelsPanel.animation.Play("anim_leftp2");
			}
		}
	}
}
