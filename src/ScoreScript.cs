using UnityEngine;
public class ScoreScript : MonoBehaviour {
	
	public bool isGameOver;
	
	// Update is called once per frame
	void Update ()
	{
		if(isGameOver)
		{
			// Needs a LevelHandler on the same object, and repeats every frame while isGameOver
			// holds.
			GetComponent<LevelHandler>().HudPanel.SetActive(false);
			GetComponent<LevelHandler>().FailedPanel.SetActive(true);
		}
	}
}
