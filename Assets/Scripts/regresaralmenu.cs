/*
 * Button handlers: regresarmenu restores normal time and loads the menu scene, and salir quits.
 */
using System;
using UnityEngine;

[System.Serializable]
public class regresaralmenu : MonoBehaviour
{
	public regresaralmenu()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void regresarmenu()
	{
		// Time.timeScale persists across scene loads, so it is reset before the menu scene loads.
		Time.timeScale = 1;
		Application.LoadLevel("menu");
	}
	
	public virtual void salir()
	{
		Application.Quit();
	}
	
}
