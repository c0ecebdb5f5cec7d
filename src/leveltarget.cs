using UnityEngine;

/// <summary>
/// Reads the on-screen arrow buttons and the pause button for Ballmove. Levelscore is read by
/// Levelcomplete and reset by its Next button.
/// </summary>
public class leveltarget : MonoBehaviour {
	public static int Levelscore;
	public static bool movefwd, moveback, moveleft, moveright, ispaused;

	void Start () {
		ispaused = false;
	}

	void Update () {
		movefwd = moveback = moveleft = moveright = false;
		// The arrows are children of Controllers, so they leave the screen with it on a fail.
		foreach (Transform button in GameObject.Find("Controllers").transform)
		{
			if(!held(button.guiTexture.GetScreenRect()))
				continue;
			if(button.name == "Forward")
				movefwd = true;
			if(button.name == "Backward")
				moveback = true;
			if(button.name == "Left")
				moveleft = true;
			if(button.name == "Right")
				moveright = true;
		}
		if(Input.GetMouseButtonDown(0) && GameObject.Find("Pause").guiTexture.GetScreenRect().Contains(Input.mousePosition))
		{
			ispaused = !ispaused;
			Time.timeScale = ispaused ? 0 : 1;
		}
	}

	// The mouse is held, or a touch rests, on the button.
	bool held (Rect button) {
		for (int i = 0; i < Input.touchCount; i++)
		{
			if(button.Contains(Input.GetTouch(i).position))
				return true;
		}
		return Input.GetMouseButton(0) && button.Contains(Input.mousePosition);
	}
}
