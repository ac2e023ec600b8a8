using UnityEngine;

public class MainmenuController : MonoBehaviour {



	public GameObject SoundOn;
	public GameObject SoundOff;

	public googleads gc;




	/// <summary>
	/// Runs in Awake so the first-run defaults exist before any Start reads them.
	/// </summary>
	void Awake() {
		// Car01 serves as the first-run marker. Only while it is absent are the car flags, ads
		// flag and sound default written.
		if (!PlayerPrefs.HasKey ("Car01")) {
			CarTree ();
		}
		PlayerPrefs.SetInt ("GetScore",0);
		// Mp3 is 1 for on and 0 for off. Any other stored value leaves both objects untouched.
		if(PlayerPrefs.GetInt("Mp3")==1){
			SoundOn.SetActive (true);
			SoundOff.SetActive (false);
			PlayerPrefs.SetInt ("Mp3", 1);
		}
		if(PlayerPrefs.GetInt("Mp3")==0){
			SoundOn.SetActive (false);
			SoundOff.SetActive (true);
		}

		// Entering the menu always resets to normal mode (0). PlayInsane switches to 1 just before
		// loading.
		PlayerPrefs.SetInt ("Mode", 0);
	}

	void Start () {

		// Request Banner from google 
		gc.RequestBanner();

		// If PlayerPrefs has Mp3=1   it calls the soundScroe true 
		if(PlayerPrefs.GetInt("Mp3")==1){
			SoundOn.SetActive (true);
		}
	}

	void Update () {
		// For back .......
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Unity also raises Escape for the Android back key, so back on the menu quits the
			// app.
			Application.Quit ();
		}
	}
	// function to Load the Car selection scene 
	public void CarSelectScne(){
		// Build index 2 is loaded here and by cart. Reordering the build settings changes which
		// scene opens.
		Application.LoadLevel (2);
	}

	// Function for setting the Playerprefs ads=1 for dummy adactive 
	public void DUmmyAdsOFF(){
		PlayerPrefs.SetInt ("ads",1);
	}
	// Function for setting the Playerprefs ads=0 for dummy adactive 
	public void DumyadoNN(){
		PlayerPrefs.SetInt ("ads",0);
	}

	// Function for PlayerPrefs mode 0 for normal mode 
	public void PlayNormal(){
		
		PlayerPrefs.SetInt ("Mode",0);
		Application.LoadLevel (1);
	}
	//Function for PlayerPrefs mode 1 for Insane Mode
	public void PlayInsane(){
		PlayerPrefs.SetInt ("Mode",1);
		Application.LoadLevel (1);
	}
	public void Share(){


	}
	// Function call for Sound on
	public void MusicOn(){
		PlayerPrefs.SetInt ("Mp3", 1);
		SoundOn.SetActive (true);
		SoundOff.SetActive (false);
	}
	// FUnction call for Sound off 
	public void MusicOff(){
		PlayerPrefs.SetInt ("Mp3", 0);
		SoundOn.SetActive (false);
		SoundOff.SetActive (true);
	}





	public void cart(){
		Application.LoadLevel (2);
	}


	// Initial to android playerprefs---------
	public void CarTree(){
		PlayerPrefs.SetInt ("ads", 0);
		PlayerPrefs.SetInt ("Car01",0);
		PlayerPrefs.SetInt ("Car02",0);
		PlayerPrefs.SetInt ("Car03",0);
		PlayerPrefs.SetInt ("Car04",0);
		PlayerPrefs.SetInt ("Car05",0);
		PlayerPrefs.SetInt ("Car06",0);
		PlayerPrefs.SetInt ("Car07",0);
		PlayerPrefs.SetInt ("Car08",0);
		PlayerPrefs.SetInt ("Car09",0);
		// Sound starts on for a new install.
		PlayerPrefs.SetInt ("Mp3", 1);



	}

}
