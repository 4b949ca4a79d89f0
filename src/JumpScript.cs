/*
 * Calls Jump on the player's FPSController every frame while the button is held; OnPress receives
 * true on press and false on release.
 */
using UnityEngine;
public class JumpScript : MonoBehaviour
{
	private bool isJumpPressed;
	public GameObject pl;
	void Start ()
	{
		isJumpPressed = false;
	}
	void Update()
	{
		if(isJumpPressed)
		{
			pl.GetComponent<FPSController>().Jump(isJumpPressed);
			print("dsds");
		}
	}
	
	void OnPress(bool ispress)
	{
		isJumpPressed = ispress;	
	}
}
