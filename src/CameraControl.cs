/*
 * Pans the object with WASD along X and Z, and the scroll wheel moves it along Y, each within
 * fixed limits checked before each step.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
	/// <summary>
	/// Distance moved per frame while a key is held; it is not scaled by frame time.
	/// </summary>
	private float movespeed = 3f;

	private void Update()
	{
		// Each limit is tested before the step, so the position can pass a limit by up to one
		// step: at x = 199, one frame of D gives x = 202, after which D does nothing.
		if (Input.GetKey(KeyCode.D) && this.transform.position.x < 200f)
		{
			this.transform.position = new Vector3(this.transform.position.x + movespeed, this.transform.position.y, this.transform.position.z);
		}
		if (Input.GetKey(KeyCode.A) && this.transform.position.x > 0f)
		{
			this.transform.position = new Vector3(this.transform.position.x - movespeed, this.transform.position.y, this.transform.position.z);
		}
		if (Input.GetKey(KeyCode.W) && this.transform.position.z < 160f)
		{
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + movespeed);
		}
		if (Input.GetKey(KeyCode.S) && this.transform.position.z > -50f)
		{
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z - movespeed);
		}
		// Scrolling up lowers the object by 2 per frame while y is above 10, and scrolling down
		// raises it while y is below 80, so y can end just outside that range.
		if (Input.GetAxisRaw("Mouse ScrollWheel") > 0f)
		{
			if (this.transform.position.y > 10f)
			{
				this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - 2f, this.transform.position.z);
			}
		}
		else if (Input.GetAxisRaw("Mouse ScrollWheel") < 0f && this.transform.position.y < 80f)
		{
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 2f, this.transform.position.z);
		}
	}
}
