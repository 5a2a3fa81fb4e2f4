/*
 * Raises a static flag when Fire1 is pressed; Start clears it.
 */
using UnityEngine;

public class Gun : MonoBehaviour {

	public static bool firstShoot;

	void Start () {
		firstShoot = false;
	}

	void Update () {
		if (Input.GetButtonDown ("Fire1")) {
			firstShoot = true;
		}
	}
}
