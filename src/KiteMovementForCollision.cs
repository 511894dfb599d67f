using UnityEngine;
using System.Collections;


public class KiteMovementForCollision : MonoBehaviour {
	
	public int sens = 0;

	public int speed = 100;	//z

	public float sensitivity = 0.5f;

	public Transform target;
	public int angleY;
	public int rotSpeed=50;
    public float distx;
   	public float distz;

	public float distsquared;

	//turn left
	public bool isClicked = false;
	[System.NonSerialized]
	public static float dist;
	public bool notPaused = true;

	public Transform coin;

	public Transform coinSet1;
	public Transform coinSet2;
	public Transform coinSet3;
	
	public int coincollect = 0;

	public int coinObjective1 = 10;

	public int coinObjective2 = 20;

	public int coinObjective3 = 30;

	public Texture LeftButtonTexture;

	public Texture RightButtonTexture;

	public GUIStyle myStyle;  //calling 3 - internal(created within scrpt), external(made from the project editor),2d tool and need to set it "var"

	public GUIStyle myStyle2; 

//Phase Radius
	public int phRad = 200;
	
	public bool gameOver=false;

//coins & score total
	public Texture ciCon;

	public int totalCoins;


//PAUSE MENU
	public Texture pauseButton;

	//controls
	public bool accelControls=false;

	public bool buttonControls=false;


	//graphic for pause
	public Texture pauseBG;

	public Texture presume;

	public Texture accelcont;

	public Texture buttoncont;

	public Texture exitButton;


//game over
	public Texture ge;

	public Texture retry;

	public Texture cont;


	//sounds
	public AudioClip ccol;


	// Use this for initialization
	void Start () 
	{

		// to call the sensitivity function from Option Menu (during pause menu)
		sens = PlayerPrefs.GetInt("Sensitivity", 50);

		Vector3 pos = transform.position;
		pos.y = target.position.y;
		transform.position = pos;

		buttonControls = true;


		// Only the first coin set is live at start; the others are enabled as each objective is
		// reached.
		coinSet2.active = false;
		coinSet3.active = false;
	}

	/// <summary>
	/// Every trigger the kite enters is treated as a coin: it is destroyed and counted.
	/// </summary>
	void  OnTriggerEnter ( Collider  coin  ) 
	{
		Destroy(coin.gameObject);			//

		AudioSource.PlayClipAtPoint(ccol, target.position);

	  
		coincollect++;

		print("Coins collected: " + coincollect);

		// Exact equality makes each stage fire once, at 10, 20 and 30 coins. Objects "coins",
		// "coins2" and "coins3" must exist and handle destroyCoins.
		if (coincollect == coinObjective1)									//once acquire 10 coins
		{	GameObject.Find("coins").SendMessage("destroyCoins");			//kills the coins in the current level

			//game phase tune
			phRad = 250;													//increase the phase radius
			
			coinSet2.active = true;  										//coins in next level(galaga) become active
		}


		if (coincollect == coinObjective2)									//once acquire 20 coins
		{	GameObject.Find("coins2").SendMessage("destroyCoins");			// kills the coins in the current level
		
			phRad = 300;													//increase phase radius			
			
			coinSet3.active = true;  										//coins in next level(3d) become active
		}
		
		
		if (coincollect == coinObjective3)//win	game		//once acquire 30 coins							
		{	GameObject.Find("coins3").SendMessage("destroyCoins");			// kills the coins in the current level

			//calling coroutine.. wait 2 sec
			StartCoroutine (WaitForSomeTime());

			gameOver = true;
			
			//get PlayerPrefs (bank 1) (old data)
			var gold = PlayerPrefs.GetInt("Coins", 0);
			
			//COINSSS totalCoins = PlayerPrefs 'bank '
			totalCoins = coincollect + gold;
			
			PlayerPrefs.SetInt("Coins", totalCoins); //save totalCoins to playerprefs
		}
		
	}


	void  OnGUI () {   //has many types of function and its convert to rectangle (x,y,width,height)

 //game over
 	if (gameOver || Input.GetKey(KeyCode.G))  //collected all the coins
	{
	gameOver = true;

	// Rects are fixed pixels for a 1280x800 layout and are not scaled to the screen.
	GUI.DrawTexture(new Rect(0,0,1280,800),ge);

	 if(GUI.Button(new Rect(400,430, 458, 140),retry, myStyle))
     {
        Application.LoadLevel("MovementLoad");
	 }
     if(GUI.Button(new Rect(400,580, 458, 140),cont, myStyle))
     {
        Application.LoadLevel("Scene3");
	 }
     

	}



	//PAUSE
	if((notPaused  && !gameOver))    //condition boolean-
	 {

  		// Escape opens the pause menu the same way the on-screen button does.
  		if(GUI.Button(new Rect(50,0, 100, 100), pauseButton , myStyle) || Input.GetKeyDown(KeyCode.Escape)) // button will show and is pressed
             notPaused = false;  //the pause button opens the menu for the player.

  	}


//coins display for top right conor

	GUI.Button(new Rect(1080,0,50,50),ciCon, myStyle);    //coin symbol display
	myStyle.normal.textColor=Color.white;
	GUI.Label(new Rect(1180,0,100,50), ": " + coincollect, myStyle);		//show # of coins collected


//LEFT & RIGHT CONTROLS keys
 //BUTTONS

 	  if( notPaused && buttonControls && !gameOver)
 		  {
 	       // RepeatButton is true while held, and the turn is applied per OnGUI call, not per
 	       // second.
 	       if(GUI.RepeatButton(new Rect(0,200,400,400), LeftButtonTexture, myStyle))  // texture and  function to control switch button    
 	    	  	    transform.Rotate(Vector3.forward * sensitivity);   //left button playcontrol and sensitivity for rotation angle base on left and right
 		  
           if(GUI.RepeatButton(new Rect(1040,200,400,400), RightButtonTexture, myStyle2))
                    transform.Rotate(-Vector3.forward * sensitivity);  // right button play control
    	  }




//PAUSEMENU outlook
  	  if(notPaused == false)  //opens the menu for the player.
   		{
   		   	GUI.DrawTexture(
   			   new Rect(100, 100,
   				 1080, 600 ),
					 pauseBG);

		
		  //X button controls >resumes game
		  if(GUI.Button(new Rect(500,200,150,150),presume, myStyle)) 
					 notPaused = true;

  
		  //accelerometer cnt___button 3rd	accelControls
		  if(GUI.Button(new Rect(350,400,200,200), accelcont, myStyle))
			  {accelControls = true;
			   buttonControls = false;

			   notPaused = true; 
		  }
		  

		  //buttoncontrols
		  if(GUI.Button(new Rect(600,400,200,200),buttoncont, myStyle))
			  {buttonControls = true;
			   accelControls = false;

			   notPaused = true; 
		} 


		  //Exit button > will redirect player to the main menu screen.
		  if(GUI.Button(new Rect(500,550,150,150),exitButton, myStyle))
					 Application.LoadLevel("Scene3");
    	}
   }




	void  Update () {
 
  	// While paused or after game over, everything below stops, including radius keeping and
  	// forward motion.
  	if(notPaused && !gameOver)
  	    {
 //ACCELEROMETER controls = finally working
		if(accelControls) //--> Initialize "var acceControls" boolean to check if true
		{
   			   Vector3 dir = Vector3.zero;
   				// we assume that device is held parallel to the ground
   				// and Home button is in the right hand
  			 	// remap device acceleration axis to game coordinates:
  			 	//Part of the Kite Update system
  	 			///	1) XY in accelerometer == XZ in gameworld
   				dir.z = -Input.acceleration.x;

   				// clamp acceleration vector to the unit sphere
   				if (dir.sqrMagnitude > 1)
   				    dir.Normalize();

   			    //Chck for sensitivity 
   			   transform.Rotate(dir * sens);
     	 }

	//towards the target position(Quaternions = weird maths) Soosoo do it on scrpt
		// not as easy as +=1; too much errors..

		//phase distance radius
		distx = target.position.x - transform.position.x ;   //core || components
		distz = target.position.z - transform.position.z ;


		distsquared =distx * distx + distz * distz ;
		
 		float dist = Mathf.Sqrt(distsquared);

		if (dist != phRad)
			{
				// The fixed 1.5-unit step means the kite hovers within about 1.5 of phRad rather
				// than settling exactly on it.
				if(dist > phRad)
				rigidbody.MovePosition(rigidbody.position - 1.5f * transform.forward);  
			
				if(dist < phRad)
				rigidbody.MovePosition(rigidbody.position + 1.5f * transform.forward); 
			}

 	//up and down distance limit
		int lmtf = (int) (target.position.y +100);
		int lmtb = (int) (target.position.y -100);

		if((transform.position.y >= lmtf - 5))
		{
			int n = lmtf - 5;
			Vector3 pos = transform.position;
			pos.y = n;
			transform.position = pos;
		}

		if((transform.position.y <= lmtb + 5))
		{
			int pb = lmtb + 5;
			Vector3 pos = transform.position;
			pos.y = pb;
			transform.position = pos;
		}

		//Game over
		if((transform.position.y < 10 ))
		{
			gameOver = true;
			
			float ty = 10.1f;
			Vector3 pos = transform.position;
			pos.y = ty;
			transform.position = pos;
		}
		// ends here


	//rotational process but still dont know how it is incremented.
		 angleY = (int)(Mathf.Asin(Vector3.Cross(target.forward,transform.forward).y) * Mathf.Rad2Deg);
   
   		if(angleY<0)
    		transform.Rotate(Vector3.up * rotSpeed * Time.deltaTime, Space.World);
   		
   		if(angleY>0)
    		transform.Rotate(-Vector3.up * rotSpeed  * Time.deltaTime, Space.World);
		 // Rotation move rate					 // shift rotate velocity outside 
		//ends




	//forward velocity
   		rigidbody.MovePosition(rigidbody.position + 1.5f * transform.up * speed * 0.03f);  //time speed constant not tru the speed variable

	
	
	//after rotation by moving x .we have to alight the rotation with the speed... so it wont look lik 0^
	if(Input.GetKey(KeyCode.A)) 
		transform.Rotate(Vector3.forward * sensitivity);
   	
   
	if( Input.GetKey(KeyCode.D))
   		transform.Rotate(-Vector3.forward * sensitivity);

	}
  }

//IEnumerator		//for changing numbers over time, basic code
   public virtual IEnumerator  WaitForSomeTime () {
       yield return new WaitForSeconds(2.0f);
       gameOver = true;
   }

}
