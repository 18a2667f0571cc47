/*
 * Caches the object's ConstantForce2D on start; the per-frame update does nothing.
 */
using UnityEngine;

public class CharactorTumble : MonoBehaviour {
	ConstantForce2D constantForce;
	float torqueScale = 0.0f;

	void Start () {
		constantForce = transform.GetComponent<ConstantForce2D>();
	}
	
	void Update () {

	}

}
