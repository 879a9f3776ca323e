/*
 * Any collider entering this trigger sets the first parking flag on the hareket component of the
 * object named otobus; leaving clears it.
 */
using UnityEngine;

[System.Serializable]
public class parkcubuklari1 : MonoBehaviour {
       private hareket script; 
	   public GameObject araba;
	// Use this for initialization
	void Start () {
       araba=GameObject.Find("otobus");
	   script=(hareket)araba.GetComponent("hareket");
	}
	void OnTriggerEnter(Collider girdi) {
	script.p1onay();
	}
      void OnTriggerExit(Collider cikti) {
      script.p1iptal();
      }
}
