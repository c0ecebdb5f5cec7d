// Stand-in for the joystick asset. JSK_CurrentPosition, in screen pixels, rests at the centre of the
// object's GUITexture; while the mouse is held within its reach it follows the pointer, clamped to
// radius; released, it goes back to rest.
using System;
using UnityEngine;

public class UMJDemo_Joystick : MonoBehaviour
{
	public static UMJDemo_Joystick joystickinstance;
	public Vector2 JSK_CurrentPosition;
	public float radius = 80;

	void Awake()
	{
		joystickinstance = this;
		Update();
	}

	void Update()
	{
		Rect rect = guiTexture.GetScreenRect();
		float x = rect.x + rect.width / 2, y = rect.y + rect.height / 2;
		float dx = Input.mousePosition.x - x, dy = Input.mousePosition.y - y;
		float distance = (float)Math.Sqrt(dx * dx + dy * dy);
		float k = distance > radius ? radius / distance : 1;
		bool held = Input.GetMouseButton(0) && distance <= 2 * radius;
		JSK_CurrentPosition = held ? new Vector2(x + dx * k, y + dy * k) : new Vector2(x, y);
	}
}
