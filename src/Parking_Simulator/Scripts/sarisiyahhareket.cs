/*
 * Swings this object back and forth around cisim's position at 10 degrees per second, about the
 * horizontal axis anacisim faced at start; a yaw of 90 gives the axis (1,0,0). The swing reverses
 * when local z passes 90 and again when it comes back into 320–360. A nonzero saniye delays the
 * start by saniye tenths of a second.
 */
using UnityEngine;

[System.Serializable]
public class sarisiyahhareket : MonoBehaviour {

public GameObject cisim;
bool yon=true;
public GameObject anacisim;
int rotationy;
public int saniye;
bool baslat;
	// Use this for initialization
	void Start () {
	rotationy=(int)anacisim.transform.eulerAngles.y;
	if (saniye==0) {
	baslat=true;
	}
	else {
	InvokeRepeating("say",0.0f,0.1f);
	}
	}
	void say() {
		saniye--;
		if (saniye==0) {
		baslat=true;
		 CancelInvoke("say");
		}
	}
	
	void Update () {
	if (baslat) {
	if (transform.localEulerAngles.z<360 && transform.localEulerAngles.z>320) {
	yon=true;
	}
	else if (transform.localEulerAngles.z>90) {
	yon=false;
	}

	if (yon){
	transform.RotateAround(cisim.transform.position, new Vector3(Mathf.Sin(rotationy*Mathf.Deg2Rad), 0,Mathf.Cos(rotationy*Mathf.Deg2Rad)) , 10* Time.deltaTime);
	}
	else {
	transform.RotateAround(cisim.transform.position, new Vector3(Mathf.Sin(rotationy*Mathf.Deg2Rad), 0,Mathf.Cos(rotationy*Mathf.Deg2Rad)) , -10* Time.deltaTime);
	}
	}

	}

}
