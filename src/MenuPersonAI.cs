/*
 * Walks the object along its own forward axis at speed units per second and destroys it 25 s after
 * Start.
 */
using UnityEngine;


public class MenuPersonAI : MonoBehaviour
{
	private bool isReached ;
	public float speed ;
	private Animator anim;

	
	void Start () 
	{	
		isReached = false;
		Invoke("PersonDisabler", 25);
	}
	
	void Update () {
		transform.Translate(Vector3.forward * Time.deltaTime * speed);
				
	}
	
	void PersonDisabler()
	{
		isReached = true;
		Destroy(this.gameObject);
	}
}
