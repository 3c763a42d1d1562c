/*
 * Follows the target horizontally with smoothing, never moving left of the starting x, and keeps
 * the camera at its starting height.
 */
using UnityEngine;

public class camera : MonoBehaviour {

	public float dampTime = 0.15f;
	public float xt,yt,x0,y0;
	private Vector3 velocity = Vector3.zero;
	public Transform target;
	
	
	// Use this for initialization
	void Start () {
		Screen.SetResolution (1024, 768, true);
		x0 = GameObject.Find ("Main Camera").transform.position.x;
		y0 = GameObject.Find ("Main Camera").transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		// Example: if x0 is 0 and the target is at x = -3, then xt stays at 0.
		if (target.position.x < x0) {
			xt = x0;}
		else {xt=target.position.x;}
		yt = y0;

		if (target) {
			Vector3 point = camera.WorldToViewportPoint(new Vector3(xt,yt,target.position.z));
			// delta is the offset from the viewport centre's world point to the clamped target
			// point at the same depth.
			Vector3 delta = new Vector3(xt,yt,target.position.z) - camera.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, point.z));
			Vector3 destination = transform.position + delta;
			

			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
		}
	}
}
