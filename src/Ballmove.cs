/*
 * Drives the player ball in a level. It gathers keyboard axes, an on-screen joystick, direction
 * flags from leveltarget and touches on a Jump texture, turns them into forces on the rigidbody,
 * and reacts to trigger and collision tags for teleports, scaling, hazards, save points, camera
 * turns, coins and the finish. The static fields coinscollected, levelfail, levelcomplete and
 * currentlevel share level state with other scripts. After a crash the Levelfail panel is shown,
 * and clickcontrol handles its home and retry buttons, either reloading the scene or respawning at
 * the last save point.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// This class is used to Control the ball.
/// </summary>
public class Ballmove : MonoBehaviour
{
	GameObject controller;
	GameObject _GameManager;

	UMJDemo_Joystick movejoystick;
	Vector2    joyposition;
	Vector2 pos1,pos2;
	Vector3 savepointposition,startpos;
	float moveSpeed = 16, jumpSpeed = 4;
	bool canJump = true,ishold;
	
	GameObject Levelfailobj,coinparticle,levelcompleteparticle,crashparticle;
	public static int coinscollected;
	public static bool levelfail,levelcomplete;
	public static int currentlevel;
	public AudioClip Coinsound,electricsound;
	
	void Awake()
	{
		Levelfailobj=GameObject.Find("Levelfail");
		Levelfailobj.gameObject.SetActive(false);
	}
	void Start ()
	{
		// Skips the first five characters of the scene name, so a scene named like "Level7" gives
		// 7; int.Parse throws if the rest is not a number.
		currentlevel=int.Parse(Application.loadedLevelName.Substring(5));
		
		levelfail=false;
		levelcomplete=false;
		coinscollected=0;
		
		levelcompleteparticle=GameObject.Find("Particles");
		levelcompleteparticle.SetActive(false);
		crashparticle=GameObject.Find("Crashparticle");
		coinparticle=GameObject.Find("Coinparticle");
		
		controller=GameObject.Find("Controllers");
		
		
		// Restores full size, since Scalesmall triggers can shrink the ball to half.
		transform.localScale=new Vector3(1f,1f,1f);
		
		// Both start equal; clickcontrol compares them to tell whether a Savepoint has been
		// touched since the level began.
		savepointposition=transform.position;
		startpos=transform.position;
		
		pos1=Vector2.zero;
		pos2=Vector2.zero;
		
		// Puts the controls on screen; Levelfail and waitforlowerspeed move them to x=10 to hide
		// them.
		controller.transform.position=new Vector3(0,0,1f);
		GameObject.Find("Jump").transform.position=new Vector3(0.22f,0.15f,-8f);
		GameObject.Find("Jump").guiTexture.texture=Resources.Load("Jump") as Texture2D;
		// The ball chosen in the menu.
		renderer.material.mainTexture=Resources.Load("Ball"+Menu.ballnumber) as Texture2D;

		// Asks for a rating on entering levels 4 and 5, so each message refers to the level just
		// cleared.
		if(currentlevel==4)
		{
			RateMe.askToRate(gameConfigs.APP_ID , 
			                 "Congratulations!", 
			                 "You gave cleared 3rd level! Rate it Five star to support free updates." ,
			                 "Rate it" ,
			                 "No, thanks",
			                 null);
		}
		if(currentlevel==5)
		{
			RateMe.askToRate(gameConfigs.APP_ID , 
			                 "Congratulations!", 
			                 "You gave cleared 4th level! Would you like to rate Ball Balance 3D  and possibly give some feedback ? Rate it Five star to support free updates." ,
			                 "Rate it" ,
			                 "No, thanks",
			                 null);
		}
		// Unmutes the level audio, which Levelfail mutes.
		GameObject.Find("Leveltarget").GetComponent<AudioSource>().mute=false;

	}
	
	void Update ()
	{
		
		Input.multiTouchEnabled=true;
		
		if(Input.GetMouseButton(0))
		{
			
			clickcontrol(Input.mousePosition);
		}
		
		// Camera directions are flattened and normalised so the ball is pushed along the ground
		// relative to the view, whatever the camera's pitch.
		forward=Camera.main.transform.TransformDirection(Vector3.forward);
		forward.y=0;
		forward=forward.normalized;
		// The keyboard force is not scaled by deltaTime, unlike the helpers: moveSpeed 16 gives 16
		// here, but Forward at deltaTime 0.02 gives 16*0.02*40 = 12.8.
		forwardForce=forward*Input.GetAxis("Vertical")*moveSpeed;         
		right=Camera.main.transform.TransformDirection(Vector3.right);
		right.y=0;
		right=right.normalized;
		rightForce=right*Input.GetAxis("Horizontal")*moveSpeed;
		if(canJump&&Input.GetKeyDown(KeyCode.Space))
		{
			rigidbody.AddForce(Vector3.up*jumpSpeed*100);
			canJump=false;
		}
		
		joyposition=UMJDemo_Joystick.joystickinstance.JSK_CurrentPosition;
		
		if(leveltarget.movefwd)
		{
			Forward();
		}
		if(leveltarget.moveback)
		{
			backward();
		}
		if(leveltarget.moveleft)
		{
			Leftward();
		}
		if(leveltarget.moveright)
		{
			Rightward();
		}
		
		// Every joystick threshold scales with Screen.width, even for y. With a width of 900,
		// forward needs y>100, backward y<36, left x<620.7 and right x>666.7; between those x
		// values neither side applies.
		if(joyposition.y>Screen.width/9)
		{
			print("move forward");
			Forward();
			if(joyposition.x<Screen.width/1.45f)
			{
				Leftward();
			}
			else if(joyposition.x>Screen.width/1.35f)
			{
				Rightward();
			}
		}
		if(joyposition.y<Screen.width/25)
		{
			backward();
			if(joyposition.x<Screen.width/1.45f)
			{
				Leftward();
			}
			else if(joyposition.x>Screen.width/1.35f)
			{
				Rightward();
			}
		}
		if(joyposition.x<Screen.width/1.45f)
		{
			Leftward();
			print("Left");
		}
		if(joyposition.x>Screen.width/1.35f)
		{
			Rightward();
			print("Right");
		}
		
		// The forces are applied once, after all input sources; each helper overwrites its whole
		// component, so the last source checked wins.
		if(!ishold)
		{
			
			rigidbody.AddForce(forwardForce);
			
			rigidbody.AddForce(rightForce);
			
			
		}
		
		
		
		if(Input.touches.Length<0)
		{
			return;
		}
		
		else
		if(Input.touches.Length>=0)
		{
			// Only a touch that begins on the Jump texture jumps, so holding a finger there does
			// not jump again; touches are ignored while paused.
			for (int i = 0; i < Input.touchCount; i++)
			{
				if(GameObject.Find("Jump").guiTexture.HitTest(Input.GetTouch(i).position)&&!leveltarget.ispaused)
				{
					
					if(Input.GetTouch(i).phase==TouchPhase.Began && (canJump))
					{	
						
						Jump();
						
					} 
				}
			}
		}
		
		
		// LeftControl flips home.isjoystick on each press.
		if (Input.GetKeyDown(KeyCode.LeftControl)) 
		{                  
			if(!home.isjoystick)
			{
				home.isjoystick=true;
			}
			
			else
			{
				home.isjoystick=false;
			}
		}
		
	}
	/// <summary>
	/// Acts only while the fail panel is shown, hit-testing the given screen position against its
	/// buttons.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
		if(Levelfailobj.activeInHierarchy)
		{
			if(GameObject.Find("Levelfailhome").guiTexture.GetScreenRect().Contains(pos))
			{
				// Restores normal time before loading, in case the game was paused.
				Time.timeScale=1;
				Application.LoadLevel("Menu");
			}
			
			if(GameObject.Find("Levelfailretry").guiTexture.GetScreenRect().Contains(pos))
			{
				iTween.FadeTo(GameObject.Find("Screen").gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0.01,"easetype", "easeOutQuint"));
				Time.timeScale=1;

				// With no save point touched, the whole scene reloads; otherwise the ball is moved
				// to the save point and waitforlowerspeed brings it back to play.
				if(savepointposition==startpos)
				{
					Application.LoadLevel(Application.loadedLevelName);
					moveSpeed=16;
				}
				else
				{
					transform.position=savepointposition;
					StartCoroutine(waitforlowerspeed());
				}

				Levelfailobj.gameObject.SetActive(false);
				GameObject.Find("Leveltarget").GetComponent<AudioSource>().mute=false;

			}
		}
	}
	Vector3 forward,forwardForce;
	/// <summary>
	/// These helpers only set forwardForce or rightForce; Update applies the forces.
	/// </summary>
	void Forward()
	{
		
		forwardForce = forward * moveSpeed*Time.deltaTime*40;
		
	}
	void backward()
	{
		
		forwardForce =-forward * moveSpeed*Time.deltaTime*40;
		
	}
	
	Vector3 right,rightForce;
	void Leftward()
	{
		
		rightForce =right * moveSpeed*Time.deltaTime*-40;
		
	}
	void Rightward()
	{
		
		rightForce =right * moveSpeed*Time.deltaTime*40;
		
	}
	
	/// <summary>
	/// canJump becomes true again only in OnCollisionEnter with a Floor or Bridge object.
	/// </summary>
	void Jump()
	{
		rigidbody.AddForce(Vector3.up*jumpSpeed*100);
		canJump=false;
	}
	
	/// <summary>
	/// Each tag is checked separately, so one trigger can match more than one branch.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		
		if(col.gameObject.tag=="Source")
		{
			// Teleports to the first object tagged Destination that Unity finds.
			transform.position=GameObject.FindWithTag("Destination").transform.position;
			
		}
		if(col.gameObject.tag=="Scalesmall")
			transform.localScale=new Vector3(0.5f,0.5f,0.5f);
		
		if(col.gameObject.tag=="Scalebig")
			transform.localScale=new Vector3(1f,1f,1f);
		// Both hazards stop movement and fail the level; only Crash plays the electric sound.
		if(col.gameObject.tag=="Crash"||col.gameObject.tag=="Laser")
		{
			
			if(col.gameObject.tag=="Crash")
			{
				GetComponent<AudioSource>().clip=electricsound;
				GetComponent<AudioSource>().PlayOneShot(electricsound);
			}
			moveSpeed=0;
			Levelfail();
		}
		
		if(col.gameObject.tag=="Savepoint")
		{
			savepointposition=col.gameObject.transform.position;
		}
		if(col.gameObject.tag=="Right")
		{
			
			// Turn triggers set the camera angle: Right 90, Left -90, Straight 180, Reverse 0.
			camfollow.angle=90;
		}
		
		if(col.gameObject.tag=="Left")
		{
			
			camfollow.angle=-90;
		}
		if(col.gameObject.tag=="Straight")
		{
			
			camfollow.angle=180;
		}
		if(col.gameObject.tag=="Reverse")
		{
			camfollow.angle=0;
		}
		if(col.gameObject.tag=="Finish")
		{
			StartCoroutine(waitforlevelcomplete());
		}
		
		// Coins are found by the name "box". The coin is hidden and its collider disabled at once
		// so it cannot be counted twice, then destroyed after 1.15 s, shortly after its 1 s
		// particle.
		if(col.gameObject.name=="box")
		{
			GameObject part=(GameObject)Instantiate(coinparticle,col.gameObject.transform.position,Quaternion.identity);
			col.gameObject.transform.renderer.enabled=false;
			col.enabled=false;
			
			GetComponent<AudioSource>().clip=Coinsound;
			GetComponent<AudioSource>().PlayOneShot(Coinsound);
			Destroy(part,1);
			Destroy(col.gameObject,1.15f);
			coinscollected++;
		}
		
	} 
	
	void OnCollisionEnter(Collision col1)
	{
		
		// Touching Floor or Bridge allows jumping again.
		if(col1.gameObject.tag=="Floor"||col1.gameObject.tag=="Bridge")
		{
			canJump=true;
		}
		// A Fallbox drops when touched, and waitforfallbox makes it kinematic again after 7 s.
		if(col1.gameObject.tag=="Fallbox")
		{
			col1.gameObject.rigidbody.isKinematic=false;
			fallbox=col1.gameObject;
			StartCoroutine(waitforfallbox());
		}
		if(col1.gameObject.tag=="Parent")
		{
			// The ball is parented to the platform's parent so it rides along; OnCollisionExit
			// clears the parent.
			transform.parent=col1.gameObject.transform.parent;
		}
	}
	void OnCollisionExit(Collision cole)
	{
		// A bridge falls once the ball leaves it and is destroyed 3 s later.
		if(cole.gameObject.tag=="Bridge")
		{
			cole.gameObject.rigidbody.useGravity=true;
			cole.gameObject.rigidbody.isKinematic=false;
			Destroy(cole.gameObject,3.0f);
		}
		if(cole.gameObject.tag=="Parent")
		{
			transform.parent=null;
		}
	}
	static GameObject bridge,fallbox;
	IEnumerator waitforbridge()
	{
		yield return new WaitForSeconds(2.0f);
		bridge.gameObject.rigidbody.useGravity=true;
		
	}
	IEnumerator waitforfallbox()
	{
		yield return new WaitForSeconds(7f);
		
		fallbox.gameObject.rigidbody.isKinematic=true;
		
	}
	
	
	/// <summary>
	/// Hides the ball, moves the Jump button and controllers off screen, spawns a 2 s crash effect,
	/// mutes the level audio and shows the fail panel; foradd runs 2 s later.
	/// </summary>
	void Levelfail()
	{
		
		Invoke("foradd",2f);
		
		renderer.enabled=false;
		
		GameObject.Find("Jump").transform.position=new Vector3(0.25f,1.2f,-8f);
		controller.transform.position=new Vector3(10,0,1f);
		
		GameObject particle=(GameObject)Instantiate(crashparticle,transform.position,transform.rotation);
		Destroy(particle,2f);
		GameObject.Find("Leveltarget").GetComponent<AudioSource>().mute=true;

		Levelfailobj.gameObject.SetActive(true);

	}
	void foradd()
	{
		// Runs the actions configured for the level-fail page with the current level number.
		gameConfigs.mee.runActions(LoadXML.LEVELFAIL_page,currentlevel);


	}
	/// <summary>
	/// Holds the ball kinematic with heavy drag for 0.5 s at the save point while levelfail is
	/// true, then restores drag 1.5, visibility and the controls.
	/// </summary>
	IEnumerator waitforlowerspeed()
	{
		controller.transform.position=new Vector3(10,0,1);
		
		levelfail=true;
		moveSpeed=16;
		rigidbody.isKinematic=true;
		rigidbody.drag=10;
		yield return new WaitForSeconds(0.5f);
		rigidbody.drag=1.5f;
		renderer.enabled=true;
		
		rigidbody.isKinematic=false;
		GameObject.Find("Jump").transform.position=new Vector3(0.25f,0.35f,-8f);
		controller.transform.position=new Vector3(0,0,1);
		levelfail=false;
	}
	
	IEnumerator waitforlevelcomplete()
	{
		levelcomplete=true;
		moveSpeed=0;
		levelcompleteparticle.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		// Level 10 is treated as the last level and loads Gamewin instead of Levelcomplete.
		if(currentlevel==10)
		{
			Application.LoadLevel ("Gamewin");
		}
		else
		{
		    Application.LoadLevel("Levelcomplete");
		}
		levelcomplete=false;
	}
	void OnGUI()
	{
		
	}
}
