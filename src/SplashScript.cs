using UnityEngine;

public class SplashScript : MonoBehaviour 
{	
	public UISprite progressBarrr;
	
	private float value;
	
	
	// Use this for initialization
	void Start ()
	{
		value = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Progress grows per frame, not per second. It takes about 334 frames to fill, so the wait
		// depends on frame rate.
		value +=0.003f;
		print("current health" + value);
		progressBarrr.fillAmount = value;
		if(value >= 1)
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}
}
