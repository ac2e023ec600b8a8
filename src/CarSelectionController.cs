using UnityEngine;

public class CarSelectionController : MonoBehaviour {

	public GameObject[] Cars;
	public GameObject Sound;
	int carIndex;
	// Use this for initialization
	void Start () {


		carIndex = 0;
		Cars[0].SetActive (true);
		// Cars must hold at least ten entries, with index 0 as the free car. Only the first stays
		// visible.
		for (int x = 1; x < 10; x++) {
			Cars [x].SetActive (false);
		}

		// intially defining the sound object is false if mp3=1  it set active true 
		Sound.SetActive(false);
		if(PlayerPrefs.GetInt("Mp3")==1){
			Sound.SetActive (true);
		}

		
	}
	
	// Update is called once per frame
	void Update () {
		// Rite and Left may step one past either end. Wrapping here before the index is used keeps
		// it in 0..9.
		if (carIndex == 10) { 
			carIndex = 0;

		}
		if (carIndex == -1) {
			carIndex = 9;
		}
		Cars [carIndex].SetActive (true);

		// Saved every frame so ButtonActions and CarUnlock act on the car currently shown.
		PlayerPrefs.SetInt ("SetCount",carIndex);
		
	}
	public void Rite(){
		Cars [carIndex].SetActive (false);
		carIndex++;

	}
	public void Left(){
		Cars [carIndex].SetActive (false);
		carIndex--;

	}

	// Going for gameplay scene
	public void GamePlay(){
		Cars [carIndex].SetActive (false);

		if (carIndex == 0) {
			PlayerPrefs.SetInt ("SetCar", carIndex);
			Application.LoadLevel (0);
		} else if(PlayerPrefs.GetInt("Car0"+carIndex)==1) {
			PlayerPrefs.SetInt ("SetCar", carIndex);
			Application.LoadLevel (0);
		} else {
			print ("PurchaseItemFirst");

		}

	}
	void OnDestroy(){
		Destroy (gameObject);
	}
}
