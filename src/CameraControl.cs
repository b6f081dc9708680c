/*
 * Each LateUpdate, after objects have moved, eases the camera's x toward a point offset from
 * followTransform along that transform's own axes, while its y and z stay put. Start falls back to
 * the object tagged Player, and disables the script when no target is found.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {

	public Transform followTransform;
	public Vector3 offset = new Vector3(0.0f, 2.5f, -5.0f);
	public float moveSpeed = 1.0f;
	public float turnSpeed = 1.0f;

	public bool isPlaying;

	private Vector3 goalPos;
	private Vector3 followPosition;
	
	void Start () 
	{
	
		if (!followTransform)
		{
			followTransform = GameObject.FindGameObjectWithTag ("Player").transform;
		}
		
		if (!followTransform)
		{
			enabled = false;
		}
    }

	void LateUpdate () 
	{
		followPosition = (followTransform.position + followTransform.TransformDirection(offset));

		// Example: if the offset point's x is 25, the goal x becomes the camera's own x, so the
		// camera stops tracking. If Time.deltaTime * moveSpeed goes above 1, Lerp clamps it and
		// the camera snaps to the goal.
		if (followPosition.x <= 20f) {
			goalPos.x = followPosition.x;
		} else {
			goalPos.x = this.transform.position.x;
		}
		goalPos.z= this.transform.position.z;
		goalPos.y= this.transform.position.y;
		transform.position = Vector3.Lerp(transform.position, goalPos, Time.deltaTime * moveSpeed);
	}
}
