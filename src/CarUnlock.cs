/*
 * Keeps a Text label and a select button in step with the car shown on the selection screen. Each
 * frame it reads SetCount and the matching CarNN flag. An owned car shows GoDrive with the button
 * active, and an unowned car shows Buy with the button hidden. Index 0 is always shown as GoDrive.
 */
using UnityEngine;
using UnityEngine.UI;
public class CarUnlock : MonoBehaviour {

	Text txt;
	public GameObject SelectBtn;
	public GameObject buybtn;
	int x;
	void Start () {
		
		// Start needs a Text component on this same object. The label reads Select until Update
		// finds SetCount between 0 and 9 and overwrites it.
		txt = gameObject.GetComponent<Text> ();
		txt.text = "Select";
	}
	
	void Update () {

		// Changing the text from Select to Buy 
		if (PlayerPrefs.GetInt ("SetCount") == 1) {
			
			// Only a flag of exactly 1 counts as owned. Any other value, including the 0 that
			// MainmenuController writes on first run, shows Buy. For SetCount 4 with Car04 at 1,
			// the label reads GoDrive.
			if (PlayerPrefs.GetInt ("Car01") == 1) {
				txt.text = "GoDrive";
				SelectBtn.SetActive (true);
			} else if (PlayerPrefs.GetInt ("Car01") != 1) {
				SelectBtn.SetActive (false);
				txt.text = "Buy";
			}
		}
		if (PlayerPrefs.GetInt ("SetCount") == 2) {

			if (PlayerPrefs.GetInt ("Car02") == 1) {
				txt.text = "GoDrive";
				SelectBtn.SetActive (true);
			} else if (PlayerPrefs.GetInt ("Car02") != 1) {
				SelectBtn.SetActive (false);
				txt.text = "Buy";
			}
		}
		if (PlayerPrefs.GetInt ("SetCount") == 3) {

			if (PlayerPrefs.GetInt ("Car03") == 1) {
				txt.text = "GoDrive";
				SelectBtn.SetActive (true);
			} else if (PlayerPrefs.GetInt ("Car03") != 1) {
				SelectBtn.SetActive (false);
				txt.text = "Buy";
			}
		}
		if (PlayerPrefs.GetInt ("SetCount") == 4) {

			if (PlayerPrefs.GetInt ("Car04") == 1) {
				txt.text = "GoDrive";
				SelectBtn.SetActive (true);
			} else if (PlayerPrefs.GetInt ("Car04") != 1) {
				SelectBtn.SetActive (false);
				txt.text = "Buy";
			}
		}
		if (PlayerPrefs.GetInt ("SetCount") == 5) {

			if (PlayerPrefs.GetInt ("Car05") == 1) {
				txt.text = "GoDrive";
				SelectBtn.SetActive (true);
			} else if (PlayerPrefs.GetInt ("Car05") != 1) {
				SelectBtn.SetActive (false);
				txt.text = "Buy";
			}
		}
		if (PlayerPrefs.GetInt ("SetCount") == 6) {

			if (PlayerPrefs.GetInt ("Car06") == 1) {
				txt.text = "GoDrive";
				SelectBtn.SetActive (true);
			} else if (PlayerPrefs.GetInt ("Car06") != 1) {
				SelectBtn.SetActive (false);
				txt.text = "Buy";
			}
		}
		if (PlayerPrefs.GetInt ("SetCount") == 7) {

			if (PlayerPrefs.GetInt ("Car07") == 1) {
				txt.text = "GoDrive";
				SelectBtn.SetActive (true);
			} else if (PlayerPrefs.GetInt ("Car07") != 1) {
				SelectBtn.SetActive (false);
				txt.text = "Buy";
			}
		}
		if (PlayerPrefs.GetInt ("SetCount") == 8) {

			if (PlayerPrefs.GetInt ("Car08") == 1) {
				txt.text = "GoDrive";
				SelectBtn.SetActive (true);
			} else if (PlayerPrefs.GetInt ("Car08") != 1) {
				SelectBtn.SetActive (false);
				txt.text = "Buy";
			}
		}
		if (PlayerPrefs.GetInt ("SetCount") == 9) {

			if (PlayerPrefs.GetInt ("Car09") == 1) {
				txt.text = "GoDrive";
				SelectBtn.SetActive (true);
			} else if (PlayerPrefs.GetInt ("Car09") != 1) {
				SelectBtn.SetActive (false);
				txt.text = "Buy";
			}
		}
		// Car 0 has no CarNN flag and is treated as owned without a check.
		if (PlayerPrefs.GetInt ("SetCount") == 0) {
			SelectBtn.SetActive (true);
			txt.text = "GoDrive";
		}
	




	}

}
