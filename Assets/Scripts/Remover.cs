/*
 * Destroys any object that enters this trigger and leaves a splash at its position. When the
 * player enters, it also stops the camera following, hides the health bar if it is shown, and
 * reloads the current scene two seconds later.
 */
using UnityEngine;
using System.Collections;

public class Remover : MonoBehaviour 
{
	public GameObject splash;
	private void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Player")
		{
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraFollow> ().enabled = false;
			if( GameObject.FindGameObjectWithTag ("HealthBar").activeSelf){
				GameObject.FindGameObjectWithTag ("HealthBar").SetActive (false);
			}
			Instantiate (splash, col.transform.position, transform.rotation);
			Destroy (col.gameObject);

			// The coroutine runs on this component, so destroying the player's object just above
			// does not stop the reload.
			StartCoroutine ("ReloadGame");
		}
		else
		{
			Instantiate (splash, col.transform.position, transform.rotation);
			Destroy (col.gameObject);
		}
	}

	IEnumerator ReloadGame()
	{
		yield return new WaitForSeconds (2f);
		Application.LoadLevel (Application.loadedLevel);
	}
}
