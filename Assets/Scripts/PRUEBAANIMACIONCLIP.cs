/*
 * Empty MonoBehaviour whose Start and Update hooks contain no code.
 */
using UnityEngine;

public class PRUEBAANIMACIONCLIP : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
	
	}
}
