/*
 * Runs the main menu scene. Start hooks the in-app billing callbacks and asks which products are
 * owned. It scales every GUITexture button to the screen and marks levels and balls as open or
 * locked from the saved unlock count. Each mouse press in Update is tested against every button by
 * name, and panel changes pair an "up" tween that slides one panel in with a "down" tween that
 * slides another off-screen. The chosen level and ball stay in static fields for the next scene,
 * and the purchase callbacks write PlayerPrefs before re-running checkLocks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Menu : MonoBehaviour {
	
	/// <summary>
	/// Each group is a parent whose direct children are the buttons rescaled in Start, since a
	/// foreach over a Transform visits its children.
	/// </summary>
	public Transform menugroup;
	public Transform settingsgroup;
	public Transform Storegroup;
	public Transform Levelgroup;
	public Transform Ballupgradegroup;
	/// <summary>
	/// These are static so the level and ball picked here outlive Application.LoadLevel and can be
	/// read by other scripts. Start resets both to 1 every time the menu loads.
	/// </summary>
	public static int levelnumber;
	public static int ballnumber;
	public Transform Ball;
	/// <summary>
	/// A purchase request sets this flag and either purchase callback clears it. While it is set, a
	/// second store tap cannot start another purchase.
	/// </summary>
	bool onTimeclick;
	/// <summary>
	/// These flags mirror saved ownership. Once one is true, its store button no longer starts a
	/// purchase; nothing in this class sets them back to false.
	/// </summary>
	bool isnoads;
	bool islevelsunlocked;
	/// <summary>
	/// This is incremented once per Start, so it counts menu loads during one run. As a static
	/// field it is not saved between launches.
	/// </summary>
	public static int showedtimes;
	
	
	
	/// <summary>
	/// These product ids go to queryInventory. The callbacks and purchase calls compare against the
	/// same literal strings, so a change here must be repeated there.
	/// </summary>
	static string[] skus = new string[] { "com.daldalor.ballbalance.noads", "com.daldalor.ballbalance.unlockalllevels"};
	
	void Start () {
		string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		
		GoogleIAB.init(key);
		
		// The handlers are added before queryInventory so its reply is not missed.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent; 
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent; 
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		
		
		
		onTimeclick =false;
		
		GoogleIAB.queryInventory( skus);

		// This applies ownership already saved in PlayerPrefs at once, without waiting for the
		// inventory reply, which runs checkLocks again.
		checkLocks ();
		
		showedtimes ++;
		audio.Play();

		// A first start has no count yet; level 1 is always open.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 0)
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
		
		// Level buttons are found by the names "no1" to "no10". A level shows the "Unlock" texture
		// when its number is at most the saved count. For example, a count of 3 opens no1 to no3
		// and gives no4 to no10 the "Lock" texture.
		for (int i =1; i <= 10; i++) {
			if(i <= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
				GameObject.Find("no"+i).guiTexture.texture =Resources.Load("Unlock") as Texture2D;
				
			}else{
				GameObject.Find("no"+i).guiTexture.texture =Resources.Load("Lock") as Texture2D;
			}
		}
		
		// Balls follow the same unlock count as levels.
		checkballlocks ();
		
		levelnumber=1;
		ballnumber =1;
			
		// Each button's current inset size and a 1280x720 reference go into Guitexscale. The new
		// inset divides Screen.width by the static ydashval and zval it holds after that call, so
		// those values must be read before the next button's call. Both width and height follow
		// screen width only, and the inset origin of 0,0 leaves placement to the transform.
		foreach (Transform button in menugroup) {
			Guitexscale.buttoncalculations( button.guiTexture.pixelInset.width, button.guiTexture.pixelInset.height,1280,720 );
			button.guiTexture.pixelInset=new Rect (0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach (Transform button in settingsgroup) {
			Guitexscale.buttoncalculations( button.guiTexture.pixelInset.width, button.guiTexture.pixelInset.height,1280,720 );
			button.guiTexture.pixelInset=new Rect (0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach (Transform button in Levelgroup) {
			Guitexscale.buttoncalculations( button.guiTexture.pixelInset.width, button.guiTexture.pixelInset.height,1280,720 );
			button.guiTexture.pixelInset=new Rect (0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach (Transform button in Ballupgradegroup) {
			Guitexscale.buttoncalculations( button.guiTexture.pixelInset.width, button.guiTexture.pixelInset.height,1280,720 );
			button.guiTexture.pixelInset=new Rect (0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach (Transform button in Storegroup) {
			Guitexscale.buttoncalculations( button.guiTexture.pixelInset.width, button.guiTexture.pixelInset.height,1280,720 );
			button.guiTexture.pixelInset=new Rect (0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		// The preview texture is stretched to cover the whole screen.
		GameObject.Find("menupreview").guiTexture.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		
		// Lerp with t = 2 * Time.deltaTime moves only a fraction of the way toward Point1 on this
		// single call. At 60 fps t is about 0.033, which covers roughly 3% of the gap.
		transform.position = Vector3.Lerp (transform.position,GameObject.Find("Point1").transform.position, 2* Time.deltaTime);
		
		// When the static flag says a level was just finished, the level panel opens instead of
		// the main menu. Selectplay clears the flag before loading the next scene.
		if(Levelcomplete.islevelcomplete ==true){
			Levelsup();
		}else{
			Menuup();
		}
	}

	/// <summary>
	/// Presses are ignored while WebViewTest reports its view as showing. The two camera flags,
	/// when set, move this transform a little toward Point2 or Point1 on every frame.
	/// </summary>
	void Update () {
	
		if(Input.GetMouseButtonDown(0)){
			if(!WebViewTest.ismoreGamesShowing){
			clickcontrol(Input.mousePosition);}
		}
		
		if(cammove ==true){
			Movecam();
		}
		
		if(camrevese == true){
			Movecamprevious ();
		}
	}

	
	
	/// <summary>
	/// Every button check runs on every press, with no else between them. A press can only match
	/// buttons whose rect is on screen, so panels parked at x of 1.5 or -1.5 cannot be hit. Each
	/// named object must exist in the scene, because a null from GameObject.Find stops the rest of
	/// this method.
	/// </summary>
	void clickcontrol(Vector2 pos){
		
		
		
		
		
		/* Achievement */
		if(GameObject.Find("Achievements").guiTexture.GetScreenRect().Contains(pos) ){
			// A signed-out player's press only starts sign-in, so a second press is needed to open
			// the achievements view.
			if (!PlayGameServices.isSignedIn ()) {
				PlayGameServices.authenticate ();
			} else {
				PlayGameServices.showAchievements ();
			}
		}
		
		/* Leaderboard */
		if(GameObject.Find("Leaderboard").guiTexture.GetScreenRect().Contains(pos) ){
			if (!PlayGameServices.isSignedIn ()) {
				PlayGameServices.authenticate ();
			} else {
				// This shows the all-time scope of the leaderboard whose id is held in
				// GSConfig.LB_1.
				PlayGameServices.showLeaderboard (GSConfig.LB_1, GPGLeaderboardTimeScope.AllTime);
			}
		}
		
		
		/* Settings */
		if(GameObject.Find("Settings").guiTexture.GetScreenRect().Contains(pos)){
			// The main menu leaves to the right (x 1.5), and settings come in from its parking
			// spot on the left (x -1.5).
			Menudown ();
			Settingsup ();
		}
		
		/* Post On Fb*/
		if(GameObject.Find("Facebook").guiTexture.GetScreenRect().Contains(pos)){
			gameConfigs.postOnFacebook();
		}
		
		/* set home */
		if(GameObject.Find("Sethome").guiTexture.GetScreenRect().Contains(pos)){
			Menuup ();
			Settingsdown ();
		}
		
		/* Play */
		if(GameObject.Find("Play").guiTexture.GetScreenRect().Contains(pos)){
			Menudown ();
			Levelsup ();
		}
		
		/* Levelhome */
		if(GameObject.Find("Levelhome").guiTexture.GetScreenRect().Contains(pos)){
			Menuup ();
			Levelsdown ();
		}
		
		/* Ballhome */
		if(GameObject.Find("Ballhome").guiTexture.GetScreenRect().Contains(pos)){
			Menuup ();
			Balldown();
		}
		
		/* Store */
		if(GameObject.Find("Store").guiTexture.GetScreenRect().Contains(pos)){
			Menudown ();
			Storeup ();
		}
		
		/* StoreHome */
		if(GameObject.Find("Storehome").guiTexture.GetScreenRect().Contains(pos)){
			Storedown ();
			Menuup ();
		}
		
		/* LevelsHome */
		if(GameObject.Find("Levelhome").guiTexture.GetScreenRect().Contains(pos)){
			Levelsdown ();
		}
		
		/* Sound */
		if(GameObject.Find("Sound").guiTexture.GetScreenRect().Contains(pos)){
			
		}
		
		/* Store-noads */
		if(GameObject.Find("Storenoads").guiTexture.GetScreenRect().Contains(pos) && onTimeclick == false && isnoads == false){
			// A purchase starts only when none is pending and the product is not owned. The
			// payload string is handed to the billing plugin along with the product id.
			GoogleIAB.purchaseProduct( "com.daldalor.ballbalance.noads", "payload that gets stored and returned" );
			onTimeclick =true;
		}
		
		/* Store-unlockalllevels */
		if(GameObject.Find("Storelevels").guiTexture.GetScreenRect().Contains(pos) && onTimeclick == false && islevelsunlocked== false){
			GoogleIAB.purchaseProduct( "com.daldalor.ballbalance.unlockalllevels", "payload that gets stored and returned" );
			onTimeclick =true;
		}
		
		/* Level selection */
		for (int i = 0; i < 10; i++) {
			if(GameObject.Find("no"+(i+1)).guiTexture.GetScreenRect().Contains(pos) ){
				print ("levelnumber"+ (i+1));
				if (i+1 <= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
					levelnumber = i+1;
					Levelsdown ();
					Ballup();
					
				}
			}
		}
		
		
		/* Ball selection */
		if(GameObject.Find("Ball1").guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=1 ){
			
			Ball.transform.renderer.material.mainTexture =Resources.Load("Ball1") as Texture2D;
			ballnumber =1;
		}
		
		if(GameObject.Find("Ball2").guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=2 ){
			
			Ball.transform.renderer.material.mainTexture =Resources.Load("Ball2") as Texture2D;
			ballnumber =2;
		}
		
		if(GameObject.Find("Ball3").guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=3 ){
			
			Ball.transform.renderer.material.mainTexture =Resources.Load("Ball3") as Texture2D;
			ballnumber =3;
		}
		
		if(GameObject.Find("Ball4").guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=4 ){
			
			Ball.transform.renderer.material.mainTexture =Resources.Load("Ball4") as Texture2D;
			ballnumber =4;
		}
		
		if(GameObject.Find("Ball5").guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5){
			
			Ball.transform.renderer.material.mainTexture =Resources.Load("Ball5") as Texture2D;
			ballnumber =5;
		}
		
		if(GameObject.Find("Ball6").guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6){
			
			Ball.transform.renderer.material.mainTexture =Resources.Load("Ball6") as Texture2D;
			ballnumber =6;
		}
		
		if(GameObject.Find("Ball7").guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7){
			
			Ball.transform.renderer.material.mainTexture =Resources.Load("Ball7") as Texture2D;
			ballnumber =7;
		}
		
		if(GameObject.Find("Ball8").guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8){
			
			Ball.transform.renderer.material.mainTexture =Resources.Load("Ball8") as Texture2D;
			ballnumber =8;
		}
		
		if(GameObject.Find("Ball9").guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9){
			
			Ball.transform.renderer.material.mainTexture =Resources.Load("Ball9") as Texture2D;
			ballnumber =9;
		}
		
		if(GameObject.Find("Ball10").guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10){
			
			Ball.transform.renderer.material.mainTexture =Resources.Load("Ball10") as Texture2D;
			ballnumber =10;
		}
		
		
		
		// Clearing the flag makes the next menu load open the main menu. The "Loading" scene is
		// loaded, while levelnumber and ballnumber stay in their static fields.
		if(GameObject.Find("Selectplay").guiTexture.GetScreenRect().Contains(pos) ){
			
			
			Levelcomplete.islevelcomplete =false;
			Application.LoadLevel("Loading");
			
		}
		
	}
	
	/// <summary>
	/// Update reads these flags every frame, and the two coroutines below hold them true for three
	/// seconds.
	/// </summary>
	bool cammove ;
	bool camrevese;
	
	/// <summary>
	/// This must be started with StartCoroutine. The flag drops back to false after three seconds,
	/// even if the camera has not quite reached Point2.
	/// </summary>
	IEnumerator waitforcammove(){
		cammove = true;
		yield return new WaitForSeconds(3);
		cammove = false;
		
		
	}
	
	IEnumerator watiforcamrev(){
		camrevese = true;
		yield return new WaitForSeconds(3);
		camrevese = false;
	}
	/// <summary>
	/// iTween.MoveTo with only "x" changes just the x of each GUITexture transform, which is in
	/// viewport units, so 0.14 puts a button at 14% of screen width. Delays of 1 to 1.5 s let a
	/// panel leaving at the same time (delays 0.35 to 0.9 s) clear first, and the spread-out delays
	/// make buttons arrive one after another.
	/// </summary>
	void Menuup(){
		iTween.MoveTo(GameObject.Find("Title").gameObject,iTween.Hash("x",0.03,"time",1,"delay",1,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Play").gameObject,iTween.Hash("x",0.14,"time",0.9,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Settings").gameObject,iTween.Hash("x",0.14,"time",0.9,"delay",1.35,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("x",0.14,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Achievements").gameObject,iTween.Hash("x",0.15,"time",0.9,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Coins").gameObject,iTween.Hash("x",0.3,"time",0.9,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Leaderboard").gameObject,iTween.Hash("x",0.257,"time",0.9,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Store").gameObject,iTween.Hash("x",0.14,"time",0.9,"delay",1.5,"easetype","easeOutExpo"));
	}
	
	/// <summary>
	/// An x of 1.5 parks every main menu element past the right edge.
	/// </summary>
	void Menudown(){
		iTween.MoveTo(GameObject.Find("Title").gameObject,iTween.Hash("x",1.5,"time",0.9,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Play").gameObject,iTween.Hash("x",1.5,"time",0.9,"delay",0.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Settings").gameObject,iTween.Hash("x",1.5,"time",0.9,"delay",0.7,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("x",1.5,"time",0.9,"delay",0.8,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Achievements").gameObject,iTween.Hash("x",1.5,"time",0.9,"delay",0.8,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Coins").gameObject,iTween.Hash("x",1.5,"time",0.9,"delay",0.8,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Leaderboard").gameObject,iTween.Hash("x",1.5,"time",0.9,"delay",0.9,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Store").gameObject,iTween.Hash("x",1.5,"time",0.9f,"delay",0.9,"easetype","easeOutExpo"));
		
		
	}
	
	/// <summary>
	/// The settings panel enters from the left, opposite the main menu, which leaves to the right
	/// when Settings is pressed.
	/// </summary>
	void Settingsup(){
		iTween.MoveTo(GameObject.Find("Facebook").gameObject,iTween.Hash("x",0.17,"time",1,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Sethome").gameObject,iTween.Hash("x",0.02,"time",0.9,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Settingstitle").gameObject,iTween.Hash("x",0.13,"time",0.9,"delay",1.35,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("DALDALOR").gameObject,iTween.Hash("x",0.12,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Setmoregames").gameObject,iTween.Hash("x",0.07,"time",0.9,"delay",1.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Sound").gameObject,iTween.Hash("x",0.388,"time",0.9,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Setbg").gameObject,iTween.Hash("x",0.07,"time",0.9,"delay",1,"easetype","easeOutExpo"));
		
	}
	/// <summary>
	/// Settings elements go back past the left edge to x -1.5, where Settingsup will find them next
	/// time.
	/// </summary>
	void Settingsdown(){
		iTween.MoveTo(GameObject.Find("Facebook").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Sethome").gameObject,iTween.Hash("x",-1.5,"time",0.9,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Settingstitle").gameObject,iTween.Hash("x",-1.5,"time",0.9,"delay",0.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("DALDALOR").gameObject,iTween.Hash("x",-1.5,"time",0.9,"delay",0.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Setmoregames").gameObject,iTween.Hash("x",-1.5,"time",0.9,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Sound").gameObject,iTween.Hash("x",-1.5,"time",0.9,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Setbg").gameObject,iTween.Hash("x",-1.5,"time",0.9,"delay",0.5,"easetype","easeOutExpo"));
		
	}
	
	
	/// <summary>
	/// Store items slide in from the left. The two purchase buttons land at x 0.1 and 0.27, and
	/// clickcontrol tests them by name.
	/// </summary>
	void Storeup(){
		iTween.MoveTo(GameObject.Find("Storehome").gameObject,iTween.Hash("x",0.02,"time",0.9,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Storetitle").gameObject,iTween.Hash("x",0.13,"time",0.9,"delay",1.35,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Storemoregames").gameObject,iTween.Hash("x",0.07,"time",0.9,"delay",1.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Storebg").gameObject,iTween.Hash("x",0.07,"time",0.9,"delay",1,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Storenoads").gameObject,iTween.Hash("x",0.1,"time",0.9,"delay",1.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Storelevels").gameObject,iTween.Hash("x",0.27,"time",0.9,"delay",1.5,"easetype","easeOutExpo"));
		
		
	}
	/// <summary>
	/// Store elements leave to x -1.5 on the left, on delays of 0.5 s, while the main menu comes
	/// back from the right.
	/// </summary>
	void Storedown(){
		iTween.MoveTo(GameObject.Find("Storehome").gameObject,iTween.Hash("x",-1.5f,"time",0.9,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Storetitle").gameObject,iTween.Hash("x",-1.5f,"time",0.9,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Storemoregames").gameObject,iTween.Hash("x",-1.5f,"time",0.9,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Storebg").gameObject,iTween.Hash("x",-1.5,"time",0.9,"delay",0.5f,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Storenoads").gameObject,iTween.Hash("x",-1.5f,"time",0.9,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Storelevels").gameObject,iTween.Hash("x",-1.5,"time",0.9,"delay",0.5f,"easetype","easeOutExpo"));
		
	}
	
	
	/// <summary>
	/// Only x is set here, so the rows of level buttons come from their y in the scene. Ballup
	/// reuses the same x values, so ball k lands where level k was.
	/// </summary>
	void Levelsup(){
		
		iTween.MoveTo(GameObject.Find("Levelbg").gameObject,iTween.Hash("x",0.07,"time",1,"delay",1.2,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Levelhome").gameObject,iTween.Hash("x",0.02,"time",0.9,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Leveltitle").gameObject,iTween.Hash("x",0.13,"time",0.9,"delay",1.35,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no1").gameObject,iTween.Hash("x",0.235,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no2").gameObject,iTween.Hash("x",0.2,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no3").gameObject,iTween.Hash("x",0.27,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no4").gameObject,iTween.Hash("x",0.17,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no5").gameObject,iTween.Hash("x",0.235,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no6").gameObject,iTween.Hash("x",0.3,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no7").gameObject,iTween.Hash("x",0.15,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no8").gameObject,iTween.Hash("x",0.21,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no9").gameObject,iTween.Hash("x",0.27,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no10").gameObject,iTween.Hash("x",0.325,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Levelmoregames").gameObject,iTween.Hash("x",0.17,"time",0.9,"delay",1.6,"easetype","easeOutExpo"));
	}
	
	/// <summary>
	/// Level elements leave to the right, the same side the main menu uses.
	/// </summary>
	void Levelsdown(){
		
		iTween.MoveTo(GameObject.Find("Levelbg").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.7,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Levelhome").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.7,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Leveltitle").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.7,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no1").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no2").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no3").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no4").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.55,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no5").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.55,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no6").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.55,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no7").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no8").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no9").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("no10").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Levelmoregames").gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.8,"easetype","easeOutExpo"));
	}
	
	/// <summary>
	/// The ball panel leaves to the left when Ballhome is pressed. Selectplay goes with it, because
	/// it only makes sense after a ball is chosen.
	/// </summary>
	void Balldown(){
		iTween.MoveTo(GameObject.Find("Ballbg").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.35,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ballhome").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.35,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Balltitle").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.35,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball1").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.4,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball2").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.4,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball3").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.4,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball4").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball5").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball6").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball7").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball8").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball9").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.6,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball10").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.7,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Selectplay").gameObject,iTween.Hash("x",-1.5,"time",0.9,"delay",0.8,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ballmoregames").gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.8,"easetype","easeOutExpo"));
	}
	
	/// <summary>
	/// The ball panel comes in after a level is picked, in the layout Levelsup uses, with
	/// Selectplay at x 0.388.
	/// </summary>
	void Ballup(){
		iTween.MoveTo(GameObject.Find("Ballbg").gameObject,iTween.Hash("x",0.07,"time",1,"delay",1.2,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ballhome").gameObject,iTween.Hash("x",0.02,"time",0.9,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Balltitle").gameObject,iTween.Hash("x",0.13,"time",0.9,"delay",1.35,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball1").gameObject,iTween.Hash("x",0.235,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball2").gameObject,iTween.Hash("x",0.2,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball3").gameObject,iTween.Hash("x",0.27,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball4").gameObject,iTween.Hash("x",0.17,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball5").gameObject,iTween.Hash("x",0.235,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball6").gameObject,iTween.Hash("x",0.3,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball7").gameObject,iTween.Hash("x",0.15,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball8").gameObject,iTween.Hash("x",0.21,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball9").gameObject,iTween.Hash("x",0.27,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ball10").gameObject,iTween.Hash("x",0.325,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Selectplay").gameObject,iTween.Hash("x",0.388,"time",0.9,"delay",1.45,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Ballmoregames").gameObject,iTween.Hash("x",0.07f,"time",0.9,"delay",1.6,"easetype","easeOutExpo"));
	}
	
	/// <summary>
	/// Each frame covers 2 * deltaTime of the remaining gap, which gives an ease-out. At 60 fps,
	/// about 0.2% of the starting gap is left after the three seconds the flag stays set. The
	/// target is looked up by name every frame.
	/// </summary>
	void Movecam(){
		transform.position = Vector3.Lerp (transform.position,GameObject.Find("Point2").transform.position, 2* Time.deltaTime);
	}
	void Movecamprevious(){
		transform.position = Vector3.Lerp (transform.position,GameObject.Find("Point1").transform.position, 2* Time.deltaTime);
	}
	
	/// <summary>
	/// Ball1 is left alone and stays fully visible. Each other ball fades over one second to alpha
	/// 1 when its number is at most the saved count, or to 0.2 when locked.
	/// </summary>
	void checkballlocks(){
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2){
			iTween.FadeTo(GameObject.Find("Ball2").gameObject,iTween.Hash("alpha",1.0f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}else {
			iTween.FadeTo(GameObject.Find("Ball2").gameObject,iTween.Hash("alpha",0.2f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3){
			iTween.FadeTo(GameObject.Find("Ball3").gameObject,iTween.Hash("alpha",1.0f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}else {
			iTween.FadeTo(GameObject.Find("Ball3").gameObject,iTween.Hash("alpha",0.2f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4){
			iTween.FadeTo(GameObject.Find("Ball4").gameObject,iTween.Hash("alpha",1.0f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}else {
			iTween.FadeTo(GameObject.Find("Ball4").gameObject,iTween.Hash("alpha",0.2f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5){
			iTween.FadeTo(GameObject.Find("Ball5").gameObject,iTween.Hash("alpha",1.0f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}else {
			iTween.FadeTo(GameObject.Find("Ball5").gameObject,iTween.Hash("alpha",0.2f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6){
			iTween.FadeTo(GameObject.Find("Ball6").gameObject,iTween.Hash("alpha",1.0f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}else {
			iTween.FadeTo(GameObject.Find("Ball6").gameObject,iTween.Hash("alpha",0.2f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7){
			iTween.FadeTo(GameObject.Find("Ball7").gameObject,iTween.Hash("alpha",1.0f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}else {
			iTween.FadeTo(GameObject.Find("Ball7").gameObject,iTween.Hash("alpha",0.2f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8){
			iTween.FadeTo(GameObject.Find("Ball8").gameObject,iTween.Hash("alpha",1.0f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}else {
			iTween.FadeTo(GameObject.Find("Ball8").gameObject,iTween.Hash("alpha",0.2f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9){
			iTween.FadeTo(GameObject.Find("Ball9").gameObject,iTween.Hash("alpha",1.0f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}else {
			iTween.FadeTo(GameObject.Find("Ball9").gameObject,iTween.Hash("alpha",0.2f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10){
			iTween.FadeTo(GameObject.Find("Ball10").gameObject,iTween.Hash("alpha",1.0f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}else {
			iTween.FadeTo(GameObject.Find("Ball10").gameObject,iTween.Hash("alpha",0.2f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}
		
	}
	
	/// <summary>
	/// The pending flag is cleared first so the store can be used again. The unlock product saves a
	/// count of 10, which checkLocks and the level and ball checks treat as everything open. Only
	/// the store buttons are refreshed here, through checkLocks.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		onTimeclick =false;
		if(purchase.productId == "com.daldalor.ballbalance.noads"){
			PlayerPrefs.SetString(gameEnum.NoAds,"true");
			isnoads =true;
		}
		
		if(purchase.productId == "com.daldalor.ballbalance.unlockalllevels"){
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,10);
			islevelsunlocked = true;
		}
		
		checkLocks ();
		
	}
	
	
	/// <summary>
	/// After a failed purchase the pending flag is cleared and inventory is asked for again. Any
	/// owned products that come back are then written to PlayerPrefs by the success handler.
	/// </summary>
	void purchaseFailedEvent( string error )
	{
		
		onTimeclick = false;
		GoogleIAB.queryInventory( skus);
	}
	
	/// <summary>
	/// A failed query leaves PlayerPrefs untouched, so the locks applied in Start from saved values
	/// still hold.
	/// </summary>
	void queryInventoryFailedEvent( string error )
	{
		
	}
	
	
	/// <summary>
	/// The skus parameter hides the static field of the same name inside this method. Ownership is
	/// only ever added here, so a product missing from the list does not clear a saved flag. The
	/// count written for the unlock product, 11, is at least 10, so every level and ball test
	/// passes.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		foreach( var purchase in purchases )
		{

			if(purchase.productId == "com.daldalor.ballbalance.noads"){
				PlayerPrefs.SetString(gameEnum.NoAds,"true");
			}
			
			if(purchase.productId == "com.daldalor.ballbalance.unlockalllevels"){
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,11);
			}
		}

		

		checkLocks ();
	}
	
	/// <summary>
	/// Owned products fade their store button to alpha 0 and set their flag. A faded button still
	/// has a screen rect, so the flag is what stops a second purchase. Nothing here fades a button
	/// back in.
	/// </summary>
	void checkLocks(){
		
		
		if(PlayerPrefs.GetString(gameEnum.NoAds) =="true"){
			isnoads =true;
			iTween.FadeTo(GameObject.Find("Storenoads").gameObject,iTween.Hash("alpha",0.0f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=10){
			
			iTween.FadeTo(GameObject.Find("Storelevels").gameObject,iTween.Hash("alpha",0.0f,"time",1,"dealy",0.01f,"easetype","easeOutExpo"));
			islevelsunlocked = true;
		}
	}
}
