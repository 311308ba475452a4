/*
 * Acts as the player's hit detector. When its trigger circle meets an object whose name matches
 * one of the listed names, or whose tag matches objeto10, it shows the pause object and stops the
 * player's Animator. Ten of the twelve checks also switch off the circle collider, so later
 * contacts raise no triggers while it stays off. Start turns the collider on when the scene
 * begins.
 */
using System;
using UnityEngine;

[System.Serializable]
public class pausa : MonoBehaviour
{
	public GameObject pause;
	
	
	public GameObject player;
	
	public int tiempoparareiniciar;
	
	/// <summary>
	/// Unity appends (Clone) to the names of instantiated copies, so these names match spawned
	/// prefab instances.
	/// </summary>
	public string objeto1;
	
	public string objeto2;
	
	public string objeto3;
	
	public string objeto4;
	
	public string objeto5;
	
	public string objeto6;
	
	public string objeto7;
	
	public string objeto8;
	
	public string objeto9;
	
	public string objeto10;
	
	public string objeto11;
	
	public string objeto12;
	
	public pausa()
	{
		this.tiempoparareiniciar = 3;
		this.objeto1 = "tubo(Clone)";
		this.objeto2 = "AVION(Clone)";
		this.objeto3 = "cargero(Clone)";
		this.objeto4 = "camion(Clone)";
		this.objeto5 = "MISILALJUGADOR(Clone)";
		this.objeto6 = "electricidad(Clone)";
		this.objeto7 = "CABALLO(Clone)";
		this.objeto8 = "especialelectricidad(Clone)";
		this.objeto9 = "LLAMA(Clone)";
		// Holds a tag, not an object name, which is why it has no (Clone) suffix.
		this.objeto10 = "BALASAVION";
		this.objeto11 = "MISILALJUGADOR1(Clone)";
		this.objeto12 = "BOMBAPREFAB(Clone)";
	}
	
	public virtual void Start()
	{
		// Re-arms the trigger at scene start, since matching contacts below switch it off.
		GetComponent<CircleCollider2D>().enabled = true;
	}
	
	public virtual void OnTriggerEnter2D( Collider2D other )
	{
		if (other.gameObject.name == objeto1) {
			pause.SetActive(true);
			// Only the Animator component is disabled, so the player object itself stays active.
			player.GetComponent<Animator>().enabled = false;
			GetComponent<CircleCollider2D>().enabled = false;
		}
		else
		{
			// The twelve checks are independent ifs. The name can equal at most one of the eleven
			// distinct names, so at least ten else branches run on every call, and Time.timeScale
			// is always 1 when the method returns.
			Time.timeScale = 1;
		}
		if (other.gameObject.name == objeto2) {
			pause.SetActive(true);
			GetComponent<CircleCollider2D>().enabled = false;
			player.GetComponent<Animator>().enabled = false;
		}
		else
		{
			Time.timeScale = 1;
		}
		if (other.gameObject.name == objeto3) {
			pause.SetActive(true);
			GetComponent<CircleCollider2D>().enabled = false;
			player.GetComponent<Animator>().enabled = false;
			Debug.Log("entra condicion de misilaljugador");
		}
		else
		{
			Time.timeScale = 1;
		}
		if (other.gameObject.name == objeto4) {
			pause.SetActive(true);
			GetComponent<CircleCollider2D>().enabled = false;
			player.GetComponent<Animator>().enabled = false;
		}
		else
		{
			Time.timeScale = 1;
		}
		// objeto5 and objeto6 leave the circle collider enabled, so the trigger can fire again on
		// later contacts.
		if (other.gameObject.name == objeto5) {
			pause.SetActive(true);
			player.GetComponent<Animator>().enabled = false;
		}
		else
		{
			Time.timeScale = 1;
		}
		if (other.gameObject.name == objeto6) {
			pause.SetActive(true);
			player.GetComponent<Animator>().enabled = false;
		}
		else
		{
			Time.timeScale = 1;
		}
		if (other.gameObject.name == objeto7) {
			pause.SetActive(true);
			GetComponent<CircleCollider2D>().enabled = false;
			player.GetComponent<Animator>().enabled = false;
		}
		else
		{
			Time.timeScale = 1;
		}
		if (other.gameObject.name == objeto8) {
			pause.SetActive(true);
			GetComponent<CircleCollider2D>().enabled = false;
			player.GetComponent<Animator>().enabled = false;
		}
		else
		{
			Time.timeScale = 1;
		}
		if (other.gameObject.name == objeto9) {
			pause.SetActive(true);
			GetComponent<CircleCollider2D>().enabled = false;
			player.GetComponent<Animator>().enabled = false;
		}
		else
		{
			Time.timeScale = 1;
		}
		// The objeto10 check compares the tag, not the name.
		if (other.gameObject.tag == objeto10) {
			pause.SetActive(true);
			GetComponent<CircleCollider2D>().enabled = false;
			player.GetComponent<Animator>().enabled = false;
		}
		else
		{
			Time.timeScale = 1;
		}
		if (other.gameObject.name == objeto11) {
			pause.SetActive(true);
			GetComponent<CircleCollider2D>().enabled = false;
			player.GetComponent<Animator>().enabled = false;
		}
		else
		{
			Time.timeScale = 1;
		}
		if (other.gameObject.name == objeto12) {
			pause.SetActive(true);
			GetComponent<CircleCollider2D>().enabled = false;
			player.GetComponent<Animator>().enabled = false;
		}
		else
		{
			Time.timeScale = 1;
		}
	}
	
	public virtual void Update()
	{
	}
	
}
