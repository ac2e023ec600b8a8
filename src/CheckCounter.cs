/*
 * Counts passes of the Player-tagged object through this trigger in the Tuerns key, ignoring
 * re-entries for one second after each count.
 */
using UnityEngine;
using UnityEngine.UI;
public class CheckCounter: MonoBehaviour {
	int turns;
	bool canCount;
	void Start () {
		turns=0;
		canCount = true;
	}
	// if collider get true order the tuerns 
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player" && canCount == true) {
			turns = PlayerPrefs.GetInt("Tuerns");
			turns = turns + 1;
			PlayerPrefs.SetInt ("Tuerns",turns);
			Invoke("ChekFalse",1);
			canCount = false;
		}
	}
	void ChekFalse(){
		canCount = true;
	}
}
