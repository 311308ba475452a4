/*
 * Ends the running application when salir is called, such as from a button.
 */
using System;
using UnityEngine;

[System.Serializable]
public class QuitHandler : MonoBehaviour
{
	public virtual void salir()
	{
		Application.Quit();
	}
	
}
