/*
 * Spins every assigned wheel about its local X axis each frame.
 */
using UnityEngine;

public class CarMove : MonoBehaviour {

	public Transform[] wheelObjs;

	public float wheelTurnSpeed;
	
	void Update () {

		foreach (Transform wheel in wheelObjs){
			wheel.Rotate(wheelTurnSpeed * Time.deltaTime*2,0 ,0);

		}
	
	}
}
