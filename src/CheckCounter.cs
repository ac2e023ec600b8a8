using UnityEngine;
using UnityEngine.UI;
public class CheckCounter: MonoBehaviour {
	int x;
	bool cheeck;
	void Start () {
		x=0;
		cheeck = true;
	}
	// if collider get true order the tuerns 
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player" && cheeck == true) {
			x = PlayerPrefs.GetInt("Tuerns");
			x = x + 1;
			PlayerPrefs.SetInt ("Tuerns",x);
			Invoke("ChekFalse",1);
			cheeck = false;
		}
	}
	void ChekFalse(){
		cheeck = true;
	}
}
