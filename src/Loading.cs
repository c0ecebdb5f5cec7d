using UnityEngine;

/// <summary>
/// The scene between the menu and a level: loads the level chosen in the menu.
/// </summary>
public class Loading : MonoBehaviour {
	void Start () {
		Application.LoadLevel("Level" + Menu.levelnumber);
	}
}
