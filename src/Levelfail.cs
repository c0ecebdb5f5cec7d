/*
 * Builds the level-fail screen and then freezes the game. Start resizes each child texture, slides
 * the fail panel items up with iTween and fades the Screen overlay to half alpha. It schedules
 * foradd to run the page actions after 3 s and starts a coroutine that sets Time.timeScale to 0
 * after 3 s.
 */
using UnityEngine;
using System.Collections;

public class Levelfail : MonoBehaviour {
	int count;
	// Use this for initialization
	void Start () {
		
			Invoke("foradd",3);	

		print("coutn "+count);

		// Iterates this object's own children, unlike the level-complete screen, which uses a
		// Group field.
		foreach (Transform guicontrols in transform)
		{
			Guitexscale.buttoncalculations( (guicontrols.guiTexture.pixelInset.width),(guicontrols.guiTexture.pixelInset.height),1280f,720f);
			
			guicontrols.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		
		iTween.MoveTo( GameObject.Find("Levelfailtext").gameObject, iTween.Hash("y", 0.62, "time", 1f, "delay", 1.3, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("Levelfailhome").gameObject, iTween.Hash("y", 0.5, "time", 1f, "delay", 1.7, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("Levelfailbg").gameObject, iTween.Hash("y", 0.2, "time", 0.9f, "delay", 1.5, "easetype", "easeOutExpo"));
		iTween.MoveTo( GameObject.Find("Levelfailretry").gameObject, iTween.Hash("y", 0.50, "time", 0.9f, "delay", 1.5, "easetype", "easeOutExpo","OnComplete","Pause"));
		iTween.MoveTo( GameObject.Find("Levlfailmoregames").gameObject, iTween.Hash("y", 0.25, "time", 0.9f, "delay", 1.5,  "easetype", "easeOutExpo","OnComplete","Pause"));
		iTween.FadeTo( GameObject.Find("Screen").gameObject, iTween.Hash("alpha",0.5f, "time", 0.5f, "delay", 0.01, "easetype", "easeOutQuint"));
		StartCoroutine(waitforpause());
	}

	void foradd()
	{
        gameConfigs.mee.runActions(LoadXML.LEVELFAIL_page, Ballmove.currentlevel);
	}
	
	 IEnumerator waitforpause( ) 
    {
         // Waits in scaled time. The last tween (Levelfailhome: 1.7 s delay plus 1 s) ends at 2.7
         // s, before time stops at 3 s. Nothing in this class sets timeScale back.
         yield return new WaitForSeconds(3);
         Time.timeScale = 0;
	}
	// Update is called once per frame
	void Update (){
	        if(Input.GetMouseButtonDown(0))
				{
				clickcontrol(Input.mousePosition);
				}
	}
	
	
	void clickcontrol(Vector2 pos)
	{
		
	}
}
