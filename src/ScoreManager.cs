using UnityEngine;

/// <summary>
/// Running total shared by every scene; it is static, so nothing here resets it between level
/// loads.
/// </summary>
public class ScoreManager : MonoBehaviour {
	public static int score;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGui ()
	{
	}
}
