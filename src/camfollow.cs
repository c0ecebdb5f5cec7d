using UnityEngine;

/// <summary>
/// Keeps the camera behind and above the ball, turned angle degrees about the vertical; Ballmove
/// sets the angle on the turn triggers.
/// </summary>
public class camfollow : MonoBehaviour {
	public static float angle;
	public float distance = 8, height = 4, pitch = 20;
	Transform ball;

	void Start () {
		angle = 0;
		ball = GameObject.Find("Ball").transform;
	}

	// After the ball has moved this frame.
	void LateUpdate () {
		transform.rotation = Quaternion.Euler(pitch, angle, 0);
		transform.position = ball.position + Quaternion.Euler(0, angle, 0) * new Vector3(0, height, -distance);
	}
}
