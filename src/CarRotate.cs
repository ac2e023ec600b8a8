/*
 * Spins wheelObj about its Y axis, twice wheelTurnSpeed degrees per second.
 */
using UnityEngine;

public class CarRotate : MonoBehaviour {

	public GameObject wheelObj;
	public float wheelTurnSpeed;
	
	void Update () {
		wheelObj.transform.Rotate(0,wheelTurnSpeed * Time.deltaTime*2,0);
	
	}
}
