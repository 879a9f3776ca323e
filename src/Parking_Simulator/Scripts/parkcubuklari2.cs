/*
 * Any collider entering this trigger sets the second parking flag on the hareket component of the
 * object named otobus; leaving clears it.
 */
using UnityEngine;

[System.Serializable]
public class parkcubuklari2 : MonoBehaviour {
       private hareket script; 
	   public GameObject araba;
	// Use this for initialization
	void Start () {
       araba=GameObject.Find("otobus");
	   script=(hareket)araba.GetComponent("hareket");
	}
	void OnTriggerEnter(Collider girdi) {
	script.p2onay();
	}
      void OnTriggerExit(Collider cikti) {
      script.p2iptal();
      }
}
