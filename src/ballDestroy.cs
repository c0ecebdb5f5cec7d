/*
 * Awards points when ScoreOnDestroy is called, adding to the in-memory ScoreManager.score and to
 * the "Score" value saved in PlayerPrefs.
 */
using UnityEngine;

public class ballDestroy : MonoBehaviour {
    private int level;
    private int giveScore;
    private int score;
	// Use this for initialization
	void Start () {
        // The level number comes from the scene name after its fifth character; level 2 awards 20
        // points, every other level 10.
        level=int.Parse(Application.loadedLevelName.Substring(5));
        if (level == 2)
        {
            giveScore = 20;
        }
        else
        {
            giveScore = 10;
        }
	}
    void ScoreOnDestroy() {
        ScoreManager.score += giveScore;
        PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + giveScore);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
