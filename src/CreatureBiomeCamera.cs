/*
 * Arrow keys step the camera 35 units along x, wrapping between 105 and -105, while held A or D
 * turns it about the vertical axis.
 */
using System;
using UnityEngine;

[Serializable]
public class CreatureBiomeCamera : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetKeyDown("right")) {
			// Right moves toward negative x, so from 0 the stops are -35, -70, -105, then a wrap
			// to 105.
			if (this.transform.position.x > -105) {
				transform.position = new Vector3(this.transform.position.x - 35, this.transform.position.y, this.transform.position.z);
			}
			else {
				transform.position = new Vector3(105, this.transform.position.y, this.transform.position.z);
			}
		}
		else if (Input.GetKeyDown("left")) {
			if (this.transform.position.x < 105) {
				transform.position = new Vector3(this.transform.position.x + 35, this.transform.position.y, this.transform.position.z);
			}
			else {
				transform.position = new Vector3(-105, this.transform.position.y, this.transform.position.z);
			}
		}
		if (Input.GetKey("d")) {
			// Scaling by deltaTime gives 100 degrees per second at any frame rate.
			this.transform.Rotate(Vector3.up, -100 * Time.deltaTime);
		}
		else if (Input.GetKey("a")) {
			this.transform.Rotate(Vector3.up, 100 * Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}
}
