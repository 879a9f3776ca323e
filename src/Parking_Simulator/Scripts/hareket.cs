/*
 * Drives the player's vehicle from on-screen touch controls and runs the level through its states:
 * driving, paused, crashed, time up or parked. Update turns raw touches into a steering angle,
 * gas, brake and gear. It then spins and steers the wheel meshes, rotates the body around silindir
 * and moves it forward by hiz. OnGUI draws the controls with rects that mirror Update's touch
 * zones, and draws the end screens. The four parkcubuklari trigger scripts set and clear the
 * parking flags through the p*onay and p*iptal methods, and the level counts as completed once all
 * four are true. A once-per-second countdown, read from the GUIText tagged Finish, ends the level
 * when it reaches zero.
 */
using UnityEngine;

[System.Serializable]
public class hareket : MonoBehaviour {
	  public GameObject lastik1;
      public GameObject lastik3;
      public Texture frenTexture;
      public Texture gazTexture;
      public GUISkin MenuSkin;
      public Texture direksiyon;
	  bool pausemi = false;
	  public Texture pause;
      public Texture vites1;
	  public GameObject silindir;
	  public GameObject sphere;
	  /// <summary>
	  /// Screen position of the touch that starts a camera drag, stored with the camera angles
	  /// below; Moved touches rotate relative to these values.
	  /// </summary>
	  int kamerailkdokunmax;
	  int kamerailkdokunmay;
	  /// <summary>
	  /// True only when the latest Began touch landed outside every control zone.
	  /// </summary>
	  bool kamerailkdokunmami;
	  double kamerailky;
	  double kamerailkx;
	  public GameObject kamerakuresi;
      public Texture vites2;
      /// <summary>
      /// True is forward gear and false is reverse; it decides whether gas raises or lowers hiz.
      /// </summary>
      bool vites=true;
    /// <summary>
    /// Set by gerisayim when the countdown reaches zero; this stops Update and shows the time-up
    /// screen.
    /// </summary>
    bool suredoldumu=false;
	int sayigeri;
	GUIText countdown;
	void Start () {
		// Awake runs before this and fetches countdown, so its text can be parsed here; the text
		// must be an integer or int.Parse throws. Both counters start equal, so ilksayi minus
		// sayigeri gives the elapsed seconds. The first tick comes after one second, then one per
		// second.
		hangivitesTexture=vites1;
		InvokeRepeating("gerisayim",1,1);
		sayigeri=int.Parse(countdown.text);
		ilksayi=int.Parse(countdown.text);
	}
	void Awake () {
		// An object tagged Finish with a GUIText must exist, or countdown stays null and Start
		// fails.
		countdown = GameObject.FindWithTag("Finish").GetComponent(typeof(GUIText)) as GUIText;
		// Pause, crash and completion set the time scale to 0, and several buttons reload the
		// scene without restoring it, so it is reset here on every load.
		Time.timeScale = 1;
		
	}
    /// <summary>
    /// Wheel meshes spun each frame by hiz; the left and right wheels turn around opposite axes.
    /// </summary>
    public GameObject sagonteker;
    public GameObject solonteker;
    public GameObject solarkateker;
    public GameObject sagarkateker;
    	 /// <summary>
    	 /// Gear icon drawn on the gear button; it is swapped together with vites.
    	 /// </summary>
    	 Texture hangivitesTexture;
       
     
       
     void Update() {
   
       	// Driving input runs only while no end or pause screen is up.
       	if (suredoldumu==false && pausemi==false && kaza==false) {
		// Once all four parking bars report contact, driving stops and OnGUI shows the completion
		// screen.
		if (cubuk1onay==false || cubuk2onay==false || cubuk3onay==false || cubuk4onay==false){

      // Front wheels yaw by one tenth of the steering angle, so the ±360 range gives at most ±36
      // degrees.
      lastik1.transform.localEulerAngles = new Vector3(0, (float)(direksiyonaci/10), 0);
      lastik3.transform.localEulerAngles = new Vector3(0, (float)(direksiyonaci/10), 0);

	   // The spin is per frame and not scaled by deltaTime: at hiz 0.12 each wheel turns 12
	   // degrees per frame.
	   sagarkateker.transform.Rotate(Vector3.left * (float)hiz*100);
      solarkateker.transform.Rotate(Vector3.right * (float)hiz*100);
      sagonteker.transform.Rotate(Vector3.left * (float)hiz*100,Space.Self);
      solonteker.transform.Rotate(Vector3.right * (float)hiz*100,Space.Self);
   	// With no finger on the wheel, the angle moves 4 degrees toward zero each frame and stops
   	// inside ±3. For example, 10 goes to 6, then to 2.
   	if (direksiyondami==false) {
      if (direksiyonaci < -3) {
      direksiyonaci=direksiyonaci+4;
      }
      else if (direksiyonaci > 3) {
      direksiyonaci=direksiyonaci-4;
      }
      }  
                  if (Input.touchCount != 0) {

                        for (int i = 0; i < Input.touchCount; ++i)
                        {
                            Touch touch = Input.touches[i];

                            if (touch.phase == TouchPhase.Began)
                            {
                                // Gear zone: the right seventh of the width, between half and
                                // three quarters of the height. Input y grows upward, so this
                                // matches the gear button that GUI draws from h/4 to h/2. Each new
                                // touch here toggles the gear.
                                if (touch.position.x > Screen.width*6/7 && touch.position.x < Screen.width && touch.position.y > Screen.height/2 && touch.position.y < Screen.height*3/4) {
                                if (vites) {
								vites=false;
                                hangivitesTexture=vites2;

                                }
                                else {
								vites=true;
                                hangivitesTexture=vites1;
                                }
                                }

                            // Wheel zone: the bottom-left square of side h/2, with x also measured
                            // in screen height. Storing the anchor here lets a fresh touch
                            // continue from the current angle even when a quarter flag below is
                            // still set from an earlier drag.
                            if (touch.position.x > 0 && touch.position.y < Screen.height/2 && touch.position.x < Screen.height/2 && touch.position.y > 0){
                            ilkdokunmax=touch.position.x;
                            ilkdokunmay=touch.position.y;
                            direksiyondami=true;
                            direksiyonparmak=touch.fingerId;
                            ilkdireksiyonaci=direksiyonaci;
                            }
                            // Brake zone: x from 27/42 to 34/42 of the width, in the bottom
                            // quarter. This matches the GUI rect that starts at 9/14 and is 1/6
                            // wide.
                            if (touch.position.x < Screen.width*34/42 && touch.position.x > Screen.width*27/42 && touch.position.y < Screen.height/4) {
                            frendugme=true;
                            frenparmak=touch.fingerId;
                            }
                            // Gas zone: the right seventh of the width, in the bottom quarter.
                            if (touch.position.x > Screen.width*6/7 && touch.position.x < Screen.width && touch.position.y < Screen.height/4) {
                            hizdugme=true;
                            hizparmak=touch.fingerId;
                            }
							

                              // A touch that starts outside all four zones begins a camera drag
                              // from the current yaw of kamerakuresi and pitch of sphere. A touch
                              // on any control clears the shared flag, which also ends a drag
                              // already in progress.
                              if (!(touch.position.x > Screen.width*6/7 && touch.position.x < Screen.width && touch.position.y > Screen.height/2 && touch.position.y < Screen.height*3/4) && !(touch.position.x > 0 && touch.position.y < Screen.height/2 && touch.position.x < Screen.height/2 && touch.position.y > 0) && !(touch.position.x < Screen.width*34/42 && touch.position.x > Screen.width*27/42 && touch.position.y < Screen.height/4) && !(touch.position.x > Screen.width*6/7 && touch.position.x < Screen.width && touch.position.y < Screen.height/4)) {
								kamerailkdokunmami=true;
                            	kamerailky=sphere.transform.eulerAngles.x;
								kamerailkx=kamerakuresi.transform.localEulerAngles.y;
								kamerailkdokunmax=(int)touch.position.x;
								kamerailkdokunmay=(int)touch.position.y;
                              }
                              else {
							  
								kamerailkdokunmami=false;
							  }
                            }
							
							
							if (touch.phase == TouchPhase.Moved)
                     		{
							if (kamerailkdokunmami) {
                     		// The same four-zone test is applied again, so a finger dragged onto a
                     		// control stops rotating the camera.
                     		if (!(touch.position.x > Screen.width*6/7 && touch.position.x < Screen.width && touch.position.y > Screen.height/2 && touch.position.y < Screen.height*3/4) && !(touch.position.x > 0 && touch.position.y < Screen.height/2 && touch.position.x < Screen.height/2 && touch.position.y > 0) && !(touch.position.x < Screen.width*34/42 && touch.position.x > Screen.width*27/42 && touch.position.y < Screen.height/4) && !(touch.position.x > Screen.width*6/7 && touch.position.x < Screen.width && touch.position.y < Screen.height/4)) {
							// A full-width swipe adds 500 degrees of yaw; on a 1000-pixel-wide
							// screen, 200 pixels to the right adds 100 degrees.
							double giden=(kamerailkx+(touch.position.x-kamerailkdokunmax)/Screen.width*500);
							Vector3 kamerakuresiaci=kamerakuresi.transform.localEulerAngles;
							kamerakuresiaci.y=(float)giden;
							kamerakuresi.transform.localEulerAngles=kamerakuresiaci;
							// Dragging upward lowers the pitch. The result is cut to whole degrees
							// and clamped to 0..60; on an 800-pixel-high screen, 80 pixels up
							// takes 50 degrees off.
							Vector3 sphereaci = new Vector3(Mathf.Clamp((int)(kamerailky-(touch.position.y-kamerailkdokunmay)/Screen.height*500),0,60),  sphere.transform.rotation.eulerAngles.y, sphere.transform.rotation.eulerAngles.z);
									Quaternion rotation = sphere.transform.rotation;
									rotation.eulerAngles = sphereaci;
									sphere.transform.rotation = rotation;
									}
							}	
								
							
                            // The wheel square is split into four quarters at h/4, each with its
                            // own signs: upper-left +dx+dy, upper-right +dx−dy, lower-left −dx+dy,
                            // lower-right −dx−dy. With these signs, a clockwise drag around the
                            // centre raises the angle in every quarter. Any finger moving inside
                            // counts, not only direksiyonparmak.
                            if (touch.position.x > 0 && touch.position.y < Screen.height/2 && touch.position.x < Screen.height/4 && touch.position.y > Screen.height/4 ) {
							// Entering a different quarter finds its flag false, so the anchor
							// resets to the current position and angle; this keeps the angle from
							// jumping, and the other quarters' flags are cleared.
							if (ilkkeza==false) {
							ilkkezb=false;
							ilkkezc=false;
							ilkkezd=false;
							ilkdokunmax=touch.position.x;
                            ilkdokunmay=touch.position.y;
							ilkkeza=true;
							ilkdireksiyonaci=direksiyonaci;
							}
                            dokunmax=touch.position.x;
                            dokunmay=touch.position.y;
                            // Example with h = 800: moving 100 pixels right and 100 up adds 45 +
                            // 45 = 90 degrees to the anchor angle.
                            direksiyonaci=((dokunmax-ilkdokunmax)/Screen.height*360) + (((dokunmay-ilkdokunmay)/Screen.height)*360)+ilkdireksiyonaci;
                            // Clamped to one full turn each way.
                            if (direksiyonaci>360) {
                            direksiyonaci=360;
                            }
                            else if (direksiyonaci <-360) {
                            direksiyonaci=-360;
                            }
                            }
                            
                            else if (touch.position.x > Screen.height/4 && touch.position.y < Screen.height/2 && touch.position.x < Screen.height/2 && touch.position.y > Screen.height/4) {
							if (ilkkezb==false) {
							ilkkeza=false;
							ilkkezc=false;
							ilkkezd=false;
							ilkdokunmax=touch.position.x;
                            ilkdokunmay=touch.position.y;
							ilkkezb=true;
							
							ilkdireksiyonaci=direksiyonaci;
							}
                            dokunmax=touch.position.x;
                            dokunmay=touch.position.y;
                            // This expands to +dx−dy over h, times 360, plus the anchor angle.
                            direksiyonaci=-1*(((dokunmax-ilkdokunmax)/Screen.height*-360) + (((dokunmay-ilkdokunmay)/Screen.height)*360)-ilkdireksiyonaci);
                            if (direksiyonaci>360) {
                            direksiyonaci=360;
                            }
                            else if (direksiyonaci <-360) {
                            direksiyonaci=-360;
                            }
                            }
                            
                            else if (touch.position.x > 0 && touch.position.y < Screen.height/4 && touch.position.x < Screen.height/4 && touch.position.y > 0) {
							if (ilkkezc==false) {
							ilkkeza=false;
							ilkkezb=false;
							ilkkezd=false;
							ilkdokunmax=touch.position.x;
                            ilkdokunmay=touch.position.y;
							ilkkezc=true;
							ilkdireksiyonaci=direksiyonaci;
							}
                            dokunmax=touch.position.x;
                            dokunmay=touch.position.y;
                            // This expands to −dx+dy over h, times 360, plus the anchor angle.
                            direksiyonaci=-1*(((dokunmax-ilkdokunmax)/Screen.height*360) + (((dokunmay-ilkdokunmay)/Screen.height)*-360)-ilkdireksiyonaci);
                            if (direksiyonaci>360) {
                            direksiyonaci=360;
                            }
                            else if (direksiyonaci <-360) {
                            direksiyonaci=-360;
                            }
                            }
                            
                            else if (touch.position.x > Screen.height/4 && touch.position.y < Screen.height/4 && touch.position.x < Screen.height/2 && touch.position.y > 0) {
							if (ilkkezd==false) {
							ilkkeza=false;
							ilkkezb=false;
							ilkkezc=false;
							ilkdokunmax=touch.position.x;
                            ilkdokunmay=touch.position.y;
							ilkkezd=true;
							ilkdireksiyonaci=direksiyonaci;
							}
                            dokunmax=touch.position.x;
                            dokunmay=touch.position.y;
                            // This expands to −dx−dy over h, times 360, plus the anchor angle.
                            direksiyonaci=-1*(((dokunmax-ilkdokunmax)/Screen.height*360) + (((dokunmay-ilkdokunmay)/Screen.height)*360)-ilkdireksiyonaci);
                            if (direksiyonaci>360) {
                            direksiyonaci=360;
                            }
                            else if (direksiyonaci <-360) {
                            direksiyonaci=-360;
                            }
                            }
                            
                            else {
							// Outside every quarter all flags clear, so coming back in re-anchors.
							ilkkeza=false;
							ilkkezb=false;
							ilkkezc=false;
							ilkkezd=false;
                            }
							}
							// Lifting a finger releases only the control whose stored finger id
							// matches it.
							if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                     		{
							if (touch.fingerId == frenparmak) {
                            frendugme=false;
                            }    
                            if (touch.fingerId == hizparmak) {
                            hizdugme=false;
                            }       
                            // Releasing the wheel finger lets the self-centering above resume.
                            if (touch.fingerId == direksiyonparmak){
                            direksiyondami=false;
							}    
							}
							
                  
                        }
                    }  
                  // Gas wins over brake. In forward gear it adds 0.001 per frame up to about 0.12,
                  // roughly 120 frames from rest; in reverse it goes down to −0.12.
                  if (hizdugme) {
                       if (vites) {
                        if(hiz<0.12f) {
                                hiz=hiz+0.001f;
                                }
                       }
                       else {
                       if(hiz>-0.12f) {
                                hiz=hiz-0.001f;
                                }
                       }
                     }
                    else if (frendugme){
                        if (hiz>0){ 
                                if(hiz>0) {
                                hiz=hiz-0.002f;
                                }
                                if(hiz<0) {
                                hiz=0;
                                }
                                }
                        else if (hiz<0){ 
                                if(hiz<0) {
                                hiz=hiz+0.002f;
                                }
                                if(hiz>0) {
                                hiz=0;
                                }
                                }

                    }
                        else {
                        if (hiz>0){ 
                                if(hiz>0) {
                                hiz=hiz-0.001f;
                                }
                                if(hiz<0) {
                                hiz=0;
                                }
                                }
                        else if (hiz<0){ 
                                if(hiz<0) {
                                hiz=hiz+0.001f;
                                }
                                if(hiz>0) {
                                hiz=0;
                                }
                                }
                        }

                  

					

                
                    	// The body turns around silindir by angle times hiz / 30 degrees per
                    	// frame; at angle 300 and hiz 0.12 that is 1.2 degrees. A negative hiz in
                    	// reverse flips the direction, and an angle of 0 gives no turn.
                    	if (direksiyonaci>0) {
		transform.RotateAround(silindir.transform.position, Vector3.up, (float)(direksiyonaci*hiz/30));
                    }
					else if (direksiyonaci<0) {
                    transform.RotateAround(silindir.transform.position, Vector3.up, (float)(direksiyonaci*hiz/30));
                    }


               // Movement is scaled by deltaTime: hiz 0.12 moves 12 units per second, and a
               // negative hiz moves backward.
               transform.Translate(Vector3.forward * (float)hiz*100*Time.deltaTime,  Space.Self);

                // Audio pitch is 0.2 plus the absolute speed, so it ranges from 0.2 to about 0.32.
                if (hiz>=0) {
                audio.pitch=(float)(0.2f + hiz);
               

                }
                else {
                audio.pitch=(float)(0.2f - hiz); 
                }
				    }
            }
				}


                 void OnGUI() {
			 int screenwidth=Screen.width;
 int screenheight=Screen.height;

 GUI.skin=MenuSkin;

     // Completion screen: all four parking flags are set, and time is frozen.
     if (cubuk1onay && cubuk2onay && cubuk3onay && cubuk4onay) {
	 Time.timeScale=0;
	  GUI.Box(new Rect(0, 0, screenwidth, screenheight), "");
	 
	 // The kacacik key holds the next unlocked level number, so level names must be integers. The
	 // value rises only when it equals the current level, so replaying an earlier level leaves it
	 // alone. After the first write it is one higher, so later OnGUI calls skip the write; for
	 // level "3" with a stored 3, it becomes 4.
	 if (PreviewLabs.PlayerPrefs.HasKey("kacacik")) {
		if (PreviewLabs.PlayerPrefs.GetInt("kacacik")==int.Parse(Application.loadedLevelName)){
			PreviewLabs.PlayerPrefs.SetInt("kacacik",int.Parse(Application.loadedLevelName)+1);
			PreviewLabs.PlayerPrefs.Flush();
		}
	 }
	 else {
			PreviewLabs.PlayerPrefs.SetInt("kacacik",int.Parse(Application.loadedLevelName)+1);
			PreviewLabs.PlayerPrefs.Flush();
	 }

	 
	 // Elapsed time is the start count minus the remaining count; for example, 60 − 45 gives 15
	 // seconds.
	 GUI.Label(new Rect(0, screenheight/20, screenwidth, screenheight/8), "COMPLETED IN " + (ilksayi-sayigeri).ToString() + " SECONDS");
     if(GUI.Button(new Rect(screenwidth/4, screenheight/6, screenwidth/2, screenheight/6), "Next Level")){
		 // The next level is loaded by the name one above the current numeric name.
		 Application.LoadLevel((int.Parse(Application.loadedLevelName)+1).ToString());
     }
	 
	 if(GUI.Button(new Rect(screenwidth/4, screenheight/12*5, screenwidth/2, screenheight/6), "Restart Level")){
	 Application.LoadLevel(Application.loadedLevelName);
	}

	 
	 
	 if(GUI.Button(new Rect(screenwidth/4, screenheight/12*8, screenwidth/2, screenheight/6), "Main Menu")){
	 Application.LoadLevel("Menu");
	}
    }
	else if (kaza) {
	 // Crash screen; OnTriggerEnter has already frozen time.
	 GUI.Box(new Rect(0, 0, screenwidth, screenheight), "");
	 
	 GUI.Label(new Rect(screenwidth/4, screenheight/20,screenwidth/2,screenheight/8), "CRASHED");
     
	 
	 if(GUI.Button(new Rect(screenwidth/4, screenheight/6, screenwidth/2, screenheight/6), "Restart Level")){
	 Application.LoadLevel(Application.loadedLevelName);
		}

	 
	 if(GUI.Button(new Rect(screenwidth/4, screenheight/12*5, screenwidth/2, screenheight/6), "Main Menu")){
	 Application.LoadLevel("Menu");
		}
	}
	
		else if (pausemi) {
	 GUI.Box(new Rect(0, 0, screenwidth, screenheight), "");
	 
     if(GUI.Button(new Rect(screenwidth/4, screenheight/6, screenwidth/2, screenheight/6), "Resume Game")){
	 Time.timeScale=1;
	pausemi=false;
    }
	
	// This does not restore the time scale itself; Awake does that on reload.
	if(GUI.Button(new Rect(screenwidth/4, screenheight/12*5, screenwidth/2, screenheight/6), "Restart Game")){
	 Application.LoadLevel(Application.loadedLevelName);
	 pausemi=false;
    }
	
	
	if(GUI.Button(new Rect(screenwidth/4, screenheight/12*8, screenwidth/2, screenheight/6), "Main Menu")){
	 Application.LoadLevel("Menu");
	 Time.timeScale=1;
	pausemi=false;
    }
	}
	
	
	else if (suredoldumu) {
	 // Time-up screen; Update has already stopped driving.
	 GUI.Box(new Rect(0, 0, screenwidth, screenheight), "");
	 
	 GUI.Label(new Rect(screenwidth/4, screenheight/20,screenwidth/2,screenheight/8), "Time is Over");
     
	 
	 if(GUI.Button(new Rect(screenwidth/4, screenheight/6, screenwidth/2, screenheight/6), "Restart Level")){
	 Application.LoadLevel(Application.loadedLevelName);
    }

	 
	 if(GUI.Button(new Rect(screenwidth/4, screenheight/12*5, screenwidth/2, screenheight/6), "Main Menu")){
	 Application.LoadLevel("Menu");
    }
	}
	
	
	// The driving controls are drawn only while driving continues.
	if (suredoldumu==false && pausemi==false && kaza==false) {
		if (cubuk1onay==false || cubuk2onay==false || cubuk3onay==false || cubuk4onay==false){
	// The return values are ignored and these buttons only draw. Presses are read from raw touches
	// in Update.
	GUI.Button(new Rect(screenwidth*6/7, screenheight*3/4, screenwidth/7, screenheight/4), gazTexture);
    GUI.Button(new Rect(screenwidth*6/7, screenheight/4, screenwidth/7, screenheight/4), hangivitesTexture);
    GUI.Button(new Rect(screenwidth*9/14, screenheight*3/4, screenwidth/6, screenheight/4), frenTexture);
    GUI.Button(new Rect(screenwidth*6/7, screenheight/4, screenwidth/7, screenheight/4), hangivitesTexture);
	 // The pause button is the only control whose GUI click is used.
	 if(GUI.Button(new Rect(10, 10, screenwidth/12, screenwidth/12), pause)){
	 pausemi=true;
	 Time.timeScale=0;
	  
      }
      // The GUI matrix is rotated by the steering angle around the wheel centre, which is (h/4,
      // 3h/4) in GUI coordinates. The wheel is drawn last, so nothing else is rotated.
      GUIUtility.RotateAroundPivot((float)direksiyonaci,new Vector2(screenheight/4, Screen.height-(screenheight/4))); 
      GUI.DrawTexture(new Rect(0,screenheight/2,screenheight/2,screenheight/2), direksiyon, ScaleMode.StretchToFill, true, 0);
      
		}}
			
  
    
                    
      

}

	/// <summary>
	/// Any trigger contact reported to this object freezes time and shows the crash screen.
	/// </summary>
	void OnTriggerEnter(Collider engel) {
	Time.timeScale=0;
	kaza=true;
	}


    bool hizdugme=false;
    bool frendugme=false;
    int hizparmak;
    int frenparmak;
    int direksiyonparmak;
    /// <summary>
    /// Signed speed, held to about ±0.12 by the pedal logic.
    /// </summary>
    double hiz=0;
    bool direksiyondami=false;
    /// <summary>
    /// Steering angle in degrees, clamped to ±360.
    /// </summary>
    double direksiyonaci=0;
    /// <summary>
    /// Steering angle at the moment the current anchor was set.
    /// </summary>
    double ilkdireksiyonaci;
    bool kaza=false;
    /// <summary>
    /// Touch position the current steering drag is measured from.
    /// </summary>
    double ilkdokunmax=0;
    double ilkdokunmay=0;
    double dokunmax;
    double dokunmay;
    /// <summary>
    /// Marks which wheel quarter holds the anchor; each branch sets its own flag and clears the
    /// others, so at most one is true.
    /// </summary>
    bool ilkkeza=false;
    bool ilkkezb=false;
    bool ilkkezc=false;
    bool ilkkezd=false;
    int ilksayi;
   /// <summary>
   /// Each flag is true while its parking trigger has a collider inside.
   /// </summary>
   bool cubuk1onay;
   bool cubuk2onay;
   bool cubuk3onay;
   bool cubuk4onay;
   
     public void p1onay() {
   cubuk1onay=true;
   }

     public void p1iptal() {
   cubuk1onay=false;
   }

      public void p2onay() {
   cubuk2onay=true;
   }

      public void p2iptal() {
   cubuk2onay=false;
   }

      public void p3onay() {
   cubuk3onay=true;
   }

      public void p3iptal() {
   cubuk3onay=false;
   }

      public void p4onay() {
   cubuk4onay=true;
   }

      public void p4iptal() {
   cubuk4onay=false;
   }

   	  /// <summary>
   	  /// Called once per second. The label shows the count while it is positive; at exactly zero
   	  /// the time-up flag is set and the label is blanked. Starting from 3, the label shows 2, then
   	  /// 1, then goes blank.
   	  /// </summary>
   	  void gerisayim() {
   	sayigeri--;
	if (sayigeri>0) {
	 countdown.text=sayigeri.ToString();
	}
	else if (sayigeri >= 0) {
	suredoldumu=true;
	countdown.text="";
	}
	}
} 
