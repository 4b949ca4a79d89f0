/*
 * Plays the button click on whatever AudioSource buttonSound is set to.
 */
using UnityEngine;
public class SoundHandler : MonoBehaviour {
	
	public AudioSource buttonSound;
	
	public void PlayButtonSound()
	{
		buttonSound.Play();
	}
}
