/*
 * Jump(true) starts a jump and is ignored while one is under way. Each Update lowers the upward
 * speed by gravity times deltaTime and moves the object by it. On falling to the stored start
 * height, it snaps there and the jump ends.
 */
using UnityEngine;
public class FPSController : MonoBehaviour {
	
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	private bool isJumping;
	private float groundHeight;
	private float verticalSpeed;
	
	public void Jump(bool isJump)
	{
		if(isJump && !isJumping)
		{
			isJumping = true;
			groundHeight = transform.position.y;
			verticalSpeed = jumpSpeed;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(isJumping)
		{
			verticalSpeed -= gravity * Time.deltaTime;
			transform.position += new Vector3(0, verticalSpeed * Time.deltaTime, 0);
			if(transform.position.y <= groundHeight)
			{
				transform.position = new Vector3(transform.position.x, groundHeight, transform.position.z);
				isJumping = false;
			}
		}
	}
}
