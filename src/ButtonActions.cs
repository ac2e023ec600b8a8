/*
 * Routes UI button presses to the store. purchesButton reads the SetCount index that the car
 * selection screen saves each frame and starts the matching Pack purchase when that car's CarNN
 * flag is not 1. RemoveAds and Pack1 to Pack9 each forward to the same-numbered method on
 * Initializestore.current, which Initializestore.Start must have set before any press.
 */
using UnityEngine;
using UnityEngine.UI;
public class ButtonActions : MonoBehaviour {

	void Start ()
	{
		
	}
	
	void Update () {
		
	}

	// Call for purchase function according to setcount
	public void purchesButton(){
		// Each block tests the same SetCount value, so at most one Pack call runs per press. For
		// SetCount 3 with Car03 at 0, only Pack3 runs; with Car03 at 1, nothing happens. SetCount
		// 0 matches no Pack call.
		if (PlayerPrefs.GetInt ("SetCount") == 1 &&  PlayerPrefs.GetInt("Car01") !=1) {
			Pack1 ();

		} else if (PlayerPrefs.GetInt ("SetCount") == 1 && PlayerPrefs.GetInt ("Car01") == 1) {
			
		}
		if (PlayerPrefs.GetInt ("SetCount") == 2 &&  PlayerPrefs.GetInt("Car02") !=1) {
			Pack2 ();

		} else if (PlayerPrefs.GetInt ("SetCount") == 2 && PlayerPrefs.GetInt ("Car02") == 1) {

		}
		if (PlayerPrefs.GetInt ("SetCount") == 3 &&  PlayerPrefs.GetInt("Car03") !=1) {
			Pack3 ();

		} else if (PlayerPrefs.GetInt ("SetCount") == 3 && PlayerPrefs.GetInt ("Car03") == 1) {

		}
		if (PlayerPrefs.GetInt ("SetCount") == 4 &&  PlayerPrefs.GetInt("Car04") !=1) {
			Pack4 ();

		} else if (PlayerPrefs.GetInt ("SetCount") == 4 && PlayerPrefs.GetInt ("Car04") == 1) {

		}
		if (PlayerPrefs.GetInt ("SetCount") == 5 &&  PlayerPrefs.GetInt("Car05") !=1) {
			Pack5();

		} else if (PlayerPrefs.GetInt ("SetCount") == 5 && PlayerPrefs.GetInt ("Car05") == 1) {

		}
		if (PlayerPrefs.GetInt ("SetCount") == 6 &&  PlayerPrefs.GetInt("Car06") !=1) {
			Pack6 ();

		} else if (PlayerPrefs.GetInt ("SetCount") == 6 && PlayerPrefs.GetInt ("Car06") == 1) {

		}
		if (PlayerPrefs.GetInt ("SetCount") == 7 &&  PlayerPrefs.GetInt("Car07") !=1) {
			Pack7 ();

		} else if (PlayerPrefs.GetInt ("SetCount") == 7 && PlayerPrefs.GetInt ("Car07") == 1) {

		}
		if (PlayerPrefs.GetInt ("SetCount") == 8 &&  PlayerPrefs.GetInt("Car08") !=1) {
			Pack8 ();

		} else if (PlayerPrefs.GetInt ("SetCount") == 8 && PlayerPrefs.GetInt ("Car08") == 1) {

		}
		if (PlayerPrefs.GetInt ("SetCount") == 9 &&  PlayerPrefs.GetInt("Car09") !=1) {
			Pack9 ();

		} else if (PlayerPrefs.GetInt ("SetCount") == 9 && PlayerPrefs.GetInt ("Car09") == 1) {

		}
		if (PlayerPrefs.GetInt ("SetCount") == 0) {

		}
	}


	//braging function from Initial store class for purchase
	public void RemoveAds()
	{
		// Initializestore ignores these calls unless its store status is Ready, so a press while
		// another purchase or restore is pending has no effect.
		Initializestore.current.RemoveAds();
	}
	public void Pack1()
	{
		Initializestore.current.PurchasePack1();
	}
	public void Pack2()
	{
		Initializestore.current.PurchasePack2();
	}
	public void Pack3()
	{
		Initializestore.current.PurchasePack3();
	}
	public void Pack4()
	{
		Initializestore.current.PurchasePack4();
	}
	public void Pack5()
	{
		Initializestore.current.PurchasePack5();
	}
	public void Pack6()
	{
		Initializestore.current.PurchasePack6();
	}
	public void Pack7()
	{
		Initializestore.current.PurchasePack7();
	}
	public void Pack8()
	{
		Initializestore.current.PurchasePack8();
	}
	public void Pack9()
	{
		Initializestore.current.PurchasePack9();
	}

}
