/*
 * Runs the menu. A full-screen promotional overlay shows first. After it is dismissed, each new
 * touch casts a ray from the active camera and acts on the name of the object hit: 41 and 43 swap
 * between two cameras, a few other names open store pages, and any other name is loaded as a
 * level.
 */
using UnityEngine;

[System.Serializable]
public class menuscript : MonoBehaviour {
	public Camera kamera1;
	   public Camera kamera2;
	private Camera kamera;
	
	/// <summary>
	/// Set to 1 once a touch is handled and back to 0 when no finger is down, so a held finger acts
	/// only once.
	/// </summary>
	private int dokunmaislendi;
	
	   bool reklamacilsin=true;
	void Start () {
	kamera = kamera1;
	}



	  public Texture carpi;
  public Texture reklam;


  void Update () {
  if (Input.GetKeyDown(KeyCode.Escape) && kamera==kamera1){
	Application.Quit();
	}
      if (Input.touchCount > 0 ) {
	if (dokunmaislendi == 0 && !reklamacilsin) {
	  
		RaycastHit hit;
		// Only the first touch is used, and the ray reaches 100 units.
		Ray ray = kamera.ScreenPointToRay(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0));
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name=="41") {
			kamera1.active=false;
			kamera2.active=true;
			kamera=kamera2;
			
			}
			else if (hit.collider.gameObject.name=="42") {
			Application.OpenURL("market://details?id=com.example.busparking");
			}
			else if (hit.collider.gameObject.name=="44") {
			Application.OpenURL("market://details?id=com.example.drivingsimulator");
			}
			else if (hit.collider.gameObject.name=="45") {
			Application.OpenURL("market://details?id=com.example.parkingsimulator");
			}
			else if (hit.collider.gameObject.name=="46") {
			
			Application.OpenURL("market://details?id=com.example.drivingsimulator");
			}
			else if (hit.collider.gameObject.name=="43") {
			kamera2.active=false;
			kamera1.active=true;
			kamera=kamera1;
			
			}
			else {
			Application.LoadLevel(hit.collider.gameObject.name);
			}
			}
		dokunmaislendi=1;
	}

	} else {
		dokunmaislendi = 0;
	}
  }

  void OnGUI() {
  	       
	// Until the overlay is dismissed, Update ignores touches. Tapping the image also opens a store
	// page; the corner button only dismisses it.
	if (reklamacilsin) {
   int screenwidth=Screen.width;
  int screenheight=Screen.height;
	
	  if(GUI.Button(new Rect(0, 0, screenwidth/8*7, screenheight), reklam)){
		 reklamacilsin=false;
		 Application.OpenURL("market://details?id=com.example.speedtrafficracer");
		}
		else if (GUI.Button(new Rect(screenwidth/8*7, screenheight - screenwidth/8, screenwidth/8, screenwidth/8), carpi)){
		reklamacilsin=false;
		}
		}
  }



}
