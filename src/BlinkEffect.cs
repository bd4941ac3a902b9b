/*
 * Makes a tk2d sprite blink forever: it hides for a random 0 to 1 seconds, then shows for another
 * random 0 to 1 seconds.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {
	float time;

	// Use this for initialization
	void Start () {
	
		StartCoroutine(blinkEffect());
	}
	
	IEnumerator blinkEffect(){

		gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		time = Random.Range (0, 1f);
		yield return new WaitForSeconds(time);
		gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		time = Random.Range (0, 1f);
		yield return new WaitForSeconds(time);
		// Each pass starts a fresh copy of itself and then ends.
		StartCoroutine(blinkEffect());

	}

	// Update is called once per frame
	void Update () {
	
	}
}
