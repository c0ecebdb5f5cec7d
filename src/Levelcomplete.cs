/*
 * Builds the level-complete screen and handles its taps. Start scales each texture under Group,
 * slides panel items in with staggered iTween moves, and credits 100 coins per collected coin to
 * the saved total. It then shows collected, total and score, raises LevelsUnlocked when the newest
 * level was beaten, submits the score and checks achievements. Three seconds later, foradd runs
 * the configured page actions. Update sends each click to clickcontrol, which tests the Facebook,
 * Home and Next rectangles.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour {
	public Transform Group;
	
	public Font font;
	int totalscore;
	
	public static bool islevelcomplete = false;
	// Use this for initialization
	void Start () {
		
		foreach (Transform guicontrols in Group)
		{
			// Passes a 1280x720 design resolution; the next line reads the shared results before
			// the next child overwrites them.
			Guitexscale.buttoncalculations( (guicontrols.guiTexture.pixelInset.width),(guicontrols.guiTexture.pixelInset.height),1280f,720f);

			// Both sizes divide Screen.width, so the original aspect ratio is kept. Example: a
			// 200x100 inset at 1920 wide becomes 300x150.
			guicontrols.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		//menupreview
		GameObject.Find("menupreview").guiTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		
		
		// Delays run from 1.2 s (Levelbg) to 1.89 s, so items arrive one after another rather than
		// together.
		iTween.MoveTo( GameObject.Find("Collectecoins").gameObject, iTween.Hash("x", 0.13, "time", 1f, "delay", 1.7, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("Complete").gameObject, iTween.Hash("x", 0.13, "time", 0.9f, "delay", 1.50, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("Home").gameObject, iTween.Hash("x", 0.02, "time", 0.9f, "delay", 1.35, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("Moregames").gameObject, iTween.Hash("x", 0.07, "time", 0.9f, "delay", 1.45, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("fbshare").gameObject, iTween.Hash("x",0.2707068, "time", 0.9f, "delay", 1.45, "easetype", "easeOutExpo"));
		
		
		iTween.MoveTo( GameObject.Find("Levelbg").gameObject, iTween.Hash("x", 0.07, "time", 0.9f, "delay", 1.20, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("Levelscore").gameObject, iTween.Hash("x", 0.16, "time", 0.9f, "delay", 1.8, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("Totalcoins").gameObject, iTween.Hash("x", 0.16, "time", 0.9f, "delay", 1.60, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("Score").gameObject, iTween.Hash("x", 0.22, "time", 0.9f, "delay", 1.85, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("Collected").gameObject, iTween.Hash("x", 0.22, "time", 0.9f, "delay", 1.87, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("Total").gameObject, iTween.Hash("x", 0.22, "time", 0.9f, "delay", 1.89, "easetype", "easeOutExpo"));
		
		iTween.MoveTo( GameObject.Find("Next").gameObject, iTween.Hash("x", 0.4812961  , "time", 0.9f, "delay", 1.89, "easetype", "easeOutExpo"));
		

			// The total is written before Total is filled, so the displayed total already includes
			// this level. Example: 3 coins with 500 saved shows Collected 300, Total 800 and Score
			// 300 plus Levelscore.
			PlayerPrefs.SetInt(gameEnum.Collectedcoins,PlayerPrefs.GetInt(gameEnum.Collectedcoins)+Ballmove.coinscollected*100);
			GameObject.Find("Collected").guiText.text = (100*Ballmove.coinscollected).ToString();

			GameObject.Find("Total").guiText.text =  PlayerPrefs.GetInt(gameEnum.Collectedcoins).ToString();
			GameObject.Find("Score").guiText.text = ((Ballmove.coinscollected*100)+leveltarget.Levelscore).ToString();
			totalscore =((Ballmove.coinscollected*100)+leveltarget.Levelscore);

			GameObject.Find("Collected").guiText.fontSize = Screen.width/40;
			GameObject.Find("Total").guiText.fontSize = Screen.width/40;
			GameObject.Find("Score").guiText.fontSize = Screen.width/40;
			
			
			GameObject.Find("Collected").guiText.font = font;
			GameObject.Find("Total").guiText.font = font;
			GameObject.Find("Score").guiText.font = font;

			islevelcomplete = false;
		
		
			// Raises the count only when the finished level is at or past it. With 4 unlocked,
			// finishing level 4 gives 5, while replaying level 2 leaves it at 4.
			if(Ballmove.currentlevel >= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
			{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)+1) ;
			}

		// Runs after the unlock increment, so checkAchievments below sees the new count.
		PlayGameServices.submitScore(GSConfig.LB_1, totalscore);

		GSConfig.checkAchievments();

	if (Ballmove.currentlevel == 7)
		RateMe.askToRate(gameConfigs.APP_ID, "Congratulations!", "Love Ball Balance ? Rate it Five star to support free updates.", "Rate it", "No, thanks", null);
	
		
		// Called by method name, so renaming foradd stops it running without any compile error.
		Invoke("foradd",3);
	}
	
	void foradd()
	{
		gameConfigs.mee.runActions(LoadXML.LEVELCOMPLETE_page, Ballmove.currentlevel);

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
				{
				clickcontrol(Input.mousePosition);
				}
	}
	
	
	/// <summary>
	/// The checks are independent. LoadLevel returns, so Next still sets islevelcomplete and clears
	/// Levelscore after requesting the Menu scene.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
		if(GameObject.Find("fbshare").guiTexture.GetScreenRect().Contains(pos))
		{
			gameConfigs.postOnFacebook();
			
		}
		
		if(GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");
		}
		
		if(GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");
			islevelcomplete = true;
			leveltarget.Levelscore =0;
		}
	}
}
