/*
 * Reads the stored kacacik progress number and deactivates the objects named k2 up to it; for
 * example, 3 hides k2 and k3.
 */
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[System.Serializable]
public class kilitayari : MonoBehaviour {
int kacacik=1;
void Start () {
	if (PlayerPrefs.HasKey("kacacik")){

	kacacik=PlayerPrefs.GetInt("kacacik");
	PlayerPrefs.Flush();

	for (int i=2;i<=kacacik;i++){
	GameObject.Find("k"+i).active=false;
	}
	
	}
	

}
}
