/*
 * Empty MonoBehaviour: its Start and Update hooks run no code.
 */
using UnityEngine;

public class MATARPERSONAJE : MonoBehaviour {



	void Start () {
	
	}
	 
	void Update () {
	
	}
}
