using UnityEngine;

public class CarSelectionController : MonoBehaviour {

	public GameObject[] Cars;
	public GameObject Sound;
	int i;
	// Use this for initialization
	void Start () {


		i = 0;
		Cars[0].SetActive (true);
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
		if (i == 10) { 
			i = 0;

		}
		if (i == -1) {
			i = 9;
		}
		Cars [i].SetActive (true);

		PlayerPrefs.SetInt ("SetCount",i);
		
	}
	public void Rite(){
		Cars [i].SetActive (false);
		i++;

	}
	public void Left(){
		Cars [i].SetActive (false);
		i--;

	}

	// Going for gameplay scene
	public void GamePlay(){
		Cars [i].SetActive (false);

		if (i == 0) {
			PlayerPrefs.SetInt ("SetCar", i);
			Application.LoadLevel (0);
		} else if(PlayerPrefs.GetInt("Car0"+i)==1) {
			PlayerPrefs.SetInt ("SetCar", i);
			Application.LoadLevel (0);
		} else {
			print ("PurchaseItemFirst");

		}

	}
	void OnDestroy(){
		Destroy (gameObject);
	}
}
