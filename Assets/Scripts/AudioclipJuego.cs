/*
 * Downloads MP3 audio over HTTP for eleven track slots and plays it on the GameObject's single
 * AudioSource. Each slot has a UI label and a Button, and one status text is shared by all of
 * them. Each public musica method starts a coroutine that sets num to its slot and fetches the
 * clip with a WWW request the first time. It then plays the clip and marks the slot as downloaded
 * once the source reports it is playing; later calls reuse the stored request instead of
 * downloading again. Update reads num every frame and drives only that slot's UI: connecting or
 * playing text, download percentage, an error-and-retry state, and enabling or disabling the
 * slot's Button. Slots 1 to 10 use fixed URLs, while slot 11 picks one at random from an inspector
 * array.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AudioclipJuego : MonoBehaviour {
	public string[] Urlmusica1;
	 public string[] Urlmusica2;
	 public string[] Urlmusica3;
	 public string[] Urlmusica4;
	 public string[] Urlmusica5;
	 public string[] Urlmusica6;
	 public string[] Urlmusica7;
	 public string[] Urlmusica8;
	 public string[] Urlmusica9;
	 public string[] Urlmusica10;
	 /// <summary>
	 /// Pool of URLs that play11 picks from at random; it must hold at least one entry before slot
	 /// 11 is first requested, since with an empty array the index 0 is out of range.
	 /// </summary>
	 public string[] Urlmusica11;

	/// <summary>
	/// Label of each slot's button; Update writes the connecting, playing, Play or retry text into
	/// it depending on that slot's request and flags.
	/// </summary>
	public Text textoboton1;
	public Text textoboton2;
	public Text textoboton3;
	public Text textoboton4;
	public Text textoboton5;
	public Text textoboton6;
	public Text textoboton7;
	public Text textoboton8;
	public Text textoboton9;
	public Text textoboton10;
	public Text textoboton11;
	/// <summary>
	/// Single status line shared by all slots: Update writes into it either the download percentage
	/// or the connection error of whichever slot num currently selects.
	/// </summary>
	public Text guarda;

	/// <summary>
	/// One request per slot. Each is kept after it finishes so that a replay can build a new clip
	/// from the already downloaded data, and it is only disposed when the same slot starts a fresh
	/// download.
	/// </summary>
	WWW www;
	WWW www2;
	WWW www3;
	WWW www4;
	WWW www5;
	WWW www6;
	WWW www7;
	WWW www8;
	WWW www9;
	WWW www10;
	WWW www11;
	
	public float valor;
	/// <summary>
	/// Slot whose request Update watches, 1 to 11. It stays 0 until the first track is requested,
	/// and Update has no case for 0, so no UI changes before then; each coroutine overwrites it, so
	/// only the most recent request is tracked.
	/// </summary>
	public int num;

	/// <summary>
	/// Per-slot failure marker that lives within one Update pass: the slot's case clears it first
	/// and sets it only when the failure condition holds, and it then decides whether the Button is
	/// disabled and the percentage shown in that same frame.
	/// </summary>
	bool ayuda1;
	bool ayuda2;
	bool ayuda3;
	bool ayuda4;
	bool ayuda5;
	bool ayuda6;
	bool ayuda7;
	bool ayuda8;
	bool ayuda9;
	bool ayuda10;
	bool ayuda11;

	public bool conf=true;

	/// <summary>
	/// Buttons whose component is disabled while a slot's download runs and enabled again on
	/// failure or once the slot has played, so clicks are ignored during a download.
	/// </summary>
	public Button Button1;
	public Button Button2;
	public Button Button3;
	public Button Button4;
	public Button Button5;
	public Button Button6;
	public Button Button7;
	public Button Button8;
	public Button Button9;
	public Button Button10;
	public Button Button11;

	/// <summary>
	/// Set true by a slot's coroutine once the AudioSource reports it is playing after that slot's
	/// request. Nothing in this class sets them back to false, so from then on the slot skips the
	/// download and replays from its stored request, and other slots' cases show it as Play.
	/// </summary>
	public bool DESCARGADOAUDIO1=false;
	public bool DESCARGADOAUDIO2=false;
	public bool DESCARGADOAUDIO3=false;
	public bool DESCARGADOAUDIO4=false;
	public bool DESCARGADOAUDIO5=false;
	public bool DESCARGADOAUDIO6=false;
	public bool DESCARGADOAUDIO7=false;
	public bool DESCARGADOAUDIO8=false;
	public bool DESCARGADOAUDIO9=false;
	public bool DESCARGADOAUDIO10=false;
	public bool DESCARGADOAUDIO11=false;

	/// <summary>
	/// The one AudioSource all slots share; starting any slot replaces its clip, so only one track
	/// plays at a time.
	/// </summary>
	private AudioSource audio;
	private float val;

	/// <summary>
	/// Clears the failure markers and leaves num at 0 so Update does nothing yet. The GameObject
	/// needs an AudioSource, because every coroutine and Update dereference the cached one.
	/// </summary>
	void Start () {
		ayuda1 = false;
		ayuda2 = false;
		ayuda3 = false;
		ayuda4 = false;
		ayuda5 = false;
		ayuda6 = false;
		ayuda7 = false;
		ayuda8 = false;
		ayuda9 = false;
		ayuda10 = false;
		ayuda11 = false;

		num = 0;
		audio = GetComponent<AudioSource>();
	}
		/// <summary>
		/// Public entry points, one per slot, each starting that slot's coroutine. StartCoroutine
		/// runs the coroutine at once up to its first yield, so num and the new request are already
		/// set before the next Update reads them.
		/// </summary>
		public void musica1(){

		StartCoroutine(DownloadAndPlay("http://youtubeinmp3.com/fetch/?video%3Dhttp://www.youtube.com/watch?v%3DoNQOL6ET35Q"));
	}

	public void musica2(){

		StartCoroutine(play2());

		
	}
	public void musica3(){
		StartCoroutine(play3());

		}

	public void musica4(){
		
		StartCoroutine(play4());
	}

	public void musica5(){
		StartCoroutine(play5());
	}

	public void musica6(){
		StartCoroutine(play6());
	}

	public void musica7(){
		StartCoroutine(play7());
	}

	public void musica8(){
		StartCoroutine(play8());
	}
	
	public void musica9(){
		StartCoroutine(play9());
	}
	
	public void musica10(){
		StartCoroutine(play10());
	}
	
	public void musica11(){
		StartCoroutine(play11());
	}
	

	/// <summary>
	/// Slot 1: downloads on the first call or after a failure, plays, then records success by
	/// checking isPlaying. A later call with the flag set skips the block with the yield, so the
	/// whole coroutine finishes inside StartCoroutine and just restarts a clip built from the
	/// stored request.
	/// </summary>
	IEnumerator DownloadAndPlay(string url) {

		// Setting num first points Update at slot 1 while the request is still running, so the
		// connecting label and percentage show from the next frame on.
		num = 1;

		// Only a slot that has not played yet downloads; after a failure the flag is still false,
		// so calling musica1 again retries with a new request.
		if(DESCARGADOAUDIO1 == false){
			ayuda1 = false;
			// A retry lets go of the failed request before a new one replaces it.
			if(www != null){www.Dispose();}
			 www = new WWW(url); 
			// Suspends until the request has finished, whether it succeeded or failed; a failed
			// download still reaches the lines below.
			yield return www;
			// The first clip for slot 1 is built without streaming, while the replay branch below
			// builds a streaming clip from the same request.
			audio.clip = www.GetAudioClip(false,false, AudioType.MPEG); 
			audio.Play();
		}

		// Success is judged only by the shared source playing right after Play. When it is false
		// the flag stays false, and Update shows the slot as an error once its request is done.
		if(audio.isPlaying == true){
			DESCARGADOAUDIO1 = true;
			Debug.Log("audio is playing");
		}

		// Runs on a replay and also right after a first successful download, in which case the
		// clip is built again from the same request and playback starts over in the same frame.
		// Example: a replay with DESCARGADOAUDIO1 already true skips the download block and ends
		// up here at once.
		if(DESCARGADOAUDIO1 == true ){
			audio.clip = www.GetAudioClip(false,true, AudioType.MPEG); 
			audio.Play();
		}
	}

	/// <summary>
	/// Slots 2 to 11 repeat the DownloadAndPlay steps with their own request field, flag and URL,
	/// and build a streaming clip in both places.
	/// </summary>
	IEnumerator play2(){

		num = 2;

		if(DESCARGADOAUDIO2 == false){
			ayuda2 = false;
			if(www2 != null){www2.Dispose();}
			www2 = new WWW("http://youtubeinmp3.com/fetch/?video%3Dhttp://www.youtube.com/watch?v%3DZMmpJHFEPus"); 
			yield return www2;
			audio.clip = www2.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}

		if(audio.isPlaying){
			DESCARGADOAUDIO2 = true;
			Debug.Log("audio is playing");
		}
		
		if(DESCARGADOAUDIO2 == true ){
			audio.clip = www2.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
	}

	IEnumerator play3(){
	
		num = 3;

		if(DESCARGADOAUDIO3 == false){
			ayuda3 = false;
			if(www3 != null){www3.Dispose();}
			www3 = new WWW("http://mp3.zing.vn/html5/song/LnJmykHaQsJccbRyZFJTbHZn"); 
			yield return www3;
			audio.clip = www3.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}

		if(audio.isPlaying){
			DESCARGADOAUDIO3 = true;
		}

		if(DESCARGADOAUDIO3 == true ){
			audio.clip = www3.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
	}

	/// <summary>
	/// Changing a slot's URL only affects a slot that has not played yet, since a played slot never
	/// issues a new request.
	/// </summary>
	IEnumerator play4(){

		num = 4;

		if(DESCARGADOAUDIO4 == false){
			ayuda4 = false;
			if(www4 != null){www4.Dispose();}
			www4 = new WWW("http://youtubeinmp3.com/fetch/?video%3Dhttp://www.youtube.com/watch?v%3DeVRXdbVbgyI"); 
			yield return www4;
			audio.clip = www4.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
		
		if(audio.isPlaying){
			DESCARGADOAUDIO4 = true;
		}
		
		if(DESCARGADOAUDIO4 == true ){
			audio.clip = www4.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
	}

	IEnumerator play5(){

		num = 5;

		if(DESCARGADOAUDIO5 == false){
			ayuda5 = false;
			if(www5 != null){www5.Dispose();}
			www5 = new WWW("http://sound.vmuzice.com/download/eMRDvAM_W8_oDJfAzg3-vy4dwB-34v-2R2bup_V3N6Qbmvw5WYYuNFVWy8raP3KPCYSlRF_kZhdlfEtle20tKu9nIi1AAlih4pFe3tjocgfUKusDjg6JD1fb7aZk2_OKTLuH6SKlnET9yHwqyroML1s0E8uCUBE5lxZmkxQLr9hmQ2_cXu8SVFgQa-_6pbk5/la_bicicleta_shakira_carlos_vives_(vmusice.net).mp3"); 
			yield return www5;
			audio.clip = www5.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
		
		if(audio.isPlaying){
			DESCARGADOAUDIO5 = true;
		}
		
		if(DESCARGADOAUDIO5 == true ){
			audio.clip = www5.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
	}

	/// <summary>
	/// Because these coroutines share the AudioSource, one for an earlier slot whose request is
	/// still running keeps going after num moves on and, when its request finishes, still replaces
	/// the clip and starts playing.
	/// </summary>
	IEnumerator play6(){

		num = 6;

		if(DESCARGADOAUDIO6 == false){
			ayuda6 = false;
			if(www6 != null){www6.Dispose();}
			www6 = new WWW("http://youtubeinmp3.com/fetch/?video%3Dhttp://www.youtube.com/watch?v%3DLCYDNsRqg1M"); 
			yield return www6;
			audio.clip = www6.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
		
		if(audio.isPlaying){
			DESCARGADOAUDIO6 = true;
		}
		
		if(DESCARGADOAUDIO6 == true ){
			audio.clip = www6.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
	}

	IEnumerator play7(){

		num = 7;

		if(DESCARGADOAUDIO7 == false){
			ayuda7 = false;
			if(www7 != null){www7.Dispose();}
			www7 = new WWW("http://sound.vmuzice.com/download/aXUhyAF3rGIcuXy5Zz5uFZybwmqt_Y5oXFSUiTJqKmjKnTJOoD95qHC6IIcYZTX7uBEOgTvOZ-ELGmZaeUDo1OSmBw0O_n_RzTApaKluyZMN7KS69HW3jsuT-qxVIb2ZZnlo10XAUh3Hfwp7N7NuW7_HY00vMw6IU0UrYp6D337mxEHvgJXCEtKu7pwnYR6SdlsVbXKus-OQCWbLunzvhw/sebastian_yatra_para_olvidar_(vmusice.net).mp3"); 
			yield return www7;
			audio.clip = www7.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
		
		if(audio.isPlaying){
			DESCARGADOAUDIO7 = true;
		}
		
		if(DESCARGADOAUDIO7 == true ){
			audio.clip = www7.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
	}

	IEnumerator play8(){

		num = 8;

		if(DESCARGADOAUDIO8 == false){
			ayuda8 = false;
			if(www8 != null){www8.Dispose();}
			www8 = new WWW("http://youtubeinmp3.com/fetch/?video%3Dhttp://www.youtube.com/watch?v%3Dz0BQ7frGIIw"); 
			yield return www8;
			audio.clip = www8.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
		
		if(audio.isPlaying){
			DESCARGADOAUDIO8 = true;
		}
		
		if(DESCARGADOAUDIO8 == true ){
			audio.clip = www8.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
	}

	IEnumerator play9(){

		num = 9;

		if(DESCARGADOAUDIO9 == false){
			ayuda9 = false;
			if(www9 != null){www9.Dispose();}
			www9 = new WWW("http://youtubeinmp3.com/fetch/?video%3Dhttp://www.youtube.com/watch?v%3DSUoDo0pj6nA"); 
			yield return www9;
			audio.clip = www9.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
		
		if(audio.isPlaying){
			DESCARGADOAUDIO9 = true;
		}
		
		if(DESCARGADOAUDIO9 == true ){
			audio.clip = www9.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
	}

	IEnumerator play10(){

		num = 10;

		if(DESCARGADOAUDIO10 == false){
			ayuda10 = false;
			if(www10 != null){www10.Dispose();}
			www10 = new WWW("http://youtubeinmp3.com/fetch/?video%3Dhttp://www.youtube.com/watch?v%3DZnwGMjZlzAc"); 
			yield return www10;
			audio.clip = www10.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
		
		if(audio.isPlaying){
			DESCARGADOAUDIO10 = true;
		}
		
		if(DESCARGADOAUDIO10 == true ){
			audio.clip = www10.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
	}

	/// <summary>
	/// Slot 11 differs only in taking its URL from Urlmusica11 at random on each fresh download.
	/// </summary>
	IEnumerator play11(){

		num = 11;
	

		
		// The random choice is made only while the slot has not played; once it has, replays reuse
		// www11 and so repeat the same song. A retry after a failure draws again and may get a
		// different URL.
		if(DESCARGADOAUDIO11 == false){
			ayuda11 = false;
			
			//MUSICA ALEATORIA DESDE LA LISTA DE URLS
			
			int ran11 = Random.Range(0, Urlmusica11.Length);
			Debug.Log("el numero aleatorio es :" + ran11);
			if(www11 != null){www11.Dispose();}
			// Random.Range with int arguments excludes the upper bound, so with three URLs ran11
			// is 0, 1 or 2, a valid index each time.
			www11 = new WWW(Urlmusica11[ran11]); 
			
			yield return www11;
			audio.clip = www11.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
		
		if(audio.isPlaying){
			DESCARGADOAUDIO11 = true;
		}
		
		if(DESCARGADOAUDIO11 == true ){
			audio.clip = www11.GetAudioClip(false, true, AudioType.MPEG); 
			audio.Play();
		}
	}

	/// <summary>
	/// Polls the slot chosen by num each frame and rebuilds its UI from three inputs: whether its
	/// request is done, whether the source is playing, and its downloaded flag. The eleven cases
	/// differ only in which slot's fields they use.
	/// </summary>
	void Update(){
		switch(num){
		case 1:
			// Cleared every frame so the slot counts as failed only in frames where the error
			// condition below holds.
			ayuda1 = false;
			// Once this slot's request is done its label reads as playing and every other slot
			// that has played is reset to Play, which replaces a playing label left by an earlier
			// slot. Slots that never played keep whatever label they had.
			if( www.isDone == true){
				textoboton1.text = "Reproduciendo...";
				if(DESCARGADOAUDIO2 ==true){textoboton2.text = "Play";}
				if(DESCARGADOAUDIO3 ==true){textoboton3.text = "Play";}
				if(DESCARGADOAUDIO4 ==true){textoboton4.text = "Play";}
				if(DESCARGADOAUDIO5 ==true){textoboton5.text = "Play";}
				if(DESCARGADOAUDIO6 ==true){textoboton6.text = "Play";}
				if(DESCARGADOAUDIO7 ==true){textoboton7.text = "Play";}
				if(DESCARGADOAUDIO8 ==true){textoboton8.text = "Play";}
				if(DESCARGADOAUDIO9 ==true){textoboton9.text = "Play";}
				if(DESCARGADOAUDIO10 ==true){textoboton10.text = "Play";}
				if(DESCARGADOAUDIO11 ==true){textoboton11.text = "Play";}
			}
			else{
				// Shown every frame until the request finishes.
				textoboton1.text = "Conectando... ";
			}
			// The request is treated as failed when it has finished but its song never started
			// playing. Re-enabling the button lets the user click it to retry.
			if(audio.isPlaying == false && www.isDone == true && DESCARGADOAUDIO1 == false){
				textoboton1.text = "Error Reintentar";
				Debug.Log("condicion failed aduio no is playing");
				guarda.text = "Failed Error de conexion ";
				ayuda1 = true;
				Button1.enabled = true;
			}
			// Reached whenever the failure branch did not run this frame, including after success,
			// so the Button is switched off here and then back on a few lines below when the slot
			// has played.
			if(ayuda1 == false){
				Button1.enabled = false;
				// progress runs from 0 to 1 and is scaled to a whole percentage with at least two
				// digits: 0.456 gives 45.6 and shows 46, 0.05 shows 05, and a finished request
				// shows 100.
				guarda.text = "Download " + (www.progress*100f).ToString("00") + "%";
			}

			// Once the slot has played its Button stays usable so the user can replay it from the
			// stored request.
			if(DESCARGADOAUDIO1 == true){
				Button1.enabled = true;
				StopCoroutine(DownloadAndPlay("http://youtubeinmp3.com/fetch/?video%3Dhttp://www.youtube.com/watch?v%3DoNQOL6ET35Q"));
			}
			break;
		// Cases 2 to 11 mirror case 1 with their own request, label, Button and flag; the current
		// slot's label is set in the middle of the list in place of its Play check.
		case 2:
			ayuda2 = false;
			if(www2.isDone == true){
				if(DESCARGADOAUDIO1 ==true){textoboton1.text = "Play";}
				textoboton2.text = "Reproduciendo...";
				if(DESCARGADOAUDIO3 ==true){textoboton3.text = "Play";}
				if(DESCARGADOAUDIO4 ==true){textoboton4.text = "Play";}
				if(DESCARGADOAUDIO5 ==true){textoboton5.text = "Play";}
				if(DESCARGADOAUDIO6 ==true){textoboton6.text = "Play";}
				if(DESCARGADOAUDIO7 ==true){textoboton7.text = "Play";}
				if(DESCARGADOAUDIO8 ==true){textoboton8.text = "Play";}
				if(DESCARGADOAUDIO9 ==true){textoboton9.text = "Play";}
				if(DESCARGADOAUDIO10 ==true){textoboton10.text = "Play";}
				if(DESCARGADOAUDIO11 ==true){textoboton11.text = "Play";}
			}
			else{
				textoboton2.text = "Conectando... ";
			}
			// A song that ends normally leaves isPlaying false, but its flag is already true, so
			// this branch does not turn it into an error.
			if(audio.isPlaying == false && www2.isDone == true && DESCARGADOAUDIO2 == false){
				textoboton2.text = "Error Reintentar";
				Debug.Log("condicion failed aduio no is playing");
				guarda.text = "Failed Error de conexion ";
				ayuda2 = true;
				Button2.enabled = true;
			}
			if(ayuda2 == false){
				Button2.enabled = false;
				guarda.text = "Download " + (www2.progress*100f).ToString("00") + "%";
			}

			if(DESCARGADOAUDIO2 == true){
				Button2.enabled = true;
				StopCoroutine(play2());
			}
			break;
		case 3:
			ayuda3 = false;
			if(www3.isDone == true){
				if(DESCARGADOAUDIO1 ==true){textoboton1.text = "Play";}
				if(DESCARGADOAUDIO2 ==true){textoboton2.text = "Play";}
				textoboton3.text = "Reproduciendo...";
				if(DESCARGADOAUDIO4 ==true){textoboton4.text = "Play";}
				if(DESCARGADOAUDIO5 ==true){textoboton5.text = "Play";}
				if(DESCARGADOAUDIO6 ==true){textoboton6.text = "Play";}
				if(DESCARGADOAUDIO7 ==true){textoboton7.text = "Play";}
				if(DESCARGADOAUDIO8 ==true){textoboton8.text = "Play";}
				if(DESCARGADOAUDIO9 ==true){textoboton9.text = "Play";}
				if(DESCARGADOAUDIO10 ==true){textoboton10.text = "Play";}
				if(DESCARGADOAUDIO11 ==true){textoboton11.text = "Play";}
			}
			else{
				textoboton3.text = "Conectando... ";
			}
			if(audio.isPlaying == false && www3.isDone == true && DESCARGADOAUDIO3 == false){
				textoboton3.text = "Error Reintentar";
				Debug.Log("condicion failed aduio no is playing");
				guarda.text = "Failed Error de conexion ";
				ayuda3 = true;
				Button3.enabled = true;
			}
			if(ayuda3 == false){
				Button3.enabled = false;
				guarda.text = "Download " + (www3.progress*100f).ToString("00") + "%";
			}
			
			if(DESCARGADOAUDIO3 == true){
				Button3.enabled = true;
				StopCoroutine(play3());
			}
			break;
		case 4:
			ayuda4 = false;
			if(www4.isDone == true){
				if(DESCARGADOAUDIO1 ==true){textoboton1.text = "Play";}
				if(DESCARGADOAUDIO2 ==true){textoboton2.text = "Play";}
				if(DESCARGADOAUDIO3 ==true){textoboton3.text = "Play";}
				textoboton4.text = "Reproduciendo...";
				if(DESCARGADOAUDIO5 ==true){textoboton5.text = "Play";}
				if(DESCARGADOAUDIO6 ==true){textoboton6.text = "Play";}
				if(DESCARGADOAUDIO7 ==true){textoboton7.text = "Play";}
				if(DESCARGADOAUDIO8 ==true){textoboton8.text = "Play";}
				if(DESCARGADOAUDIO9 ==true){textoboton9.text = "Play";}
				if(DESCARGADOAUDIO10 ==true){textoboton10.text = "Play";}
				if(DESCARGADOAUDIO11 ==true){textoboton11.text = "Play";}
			}
			else{
				textoboton4.text = "Conectando... ";
			}
			if(audio.isPlaying == false && www4.isDone == true && DESCARGADOAUDIO4 == false){
				textoboton4.text = "Error Reintentar";
				Debug.Log("condicion failed aduio no is playing");
				guarda.text = "Failed Error de conexion ";
				ayuda4 = true;
				Button4.enabled = true;
			}
			if(ayuda4 == false){
				Button4.enabled = false;
				guarda.text = "Download " + (www4.progress*100f).ToString("00") + "%";
			}
			
			if(DESCARGADOAUDIO4 == true){
				Button4.enabled = true;
				StopCoroutine(play4());
			}
			break;
		case 5:
			ayuda5 = false;
			if(www5.isDone == true){
				if(DESCARGADOAUDIO1 ==true){textoboton1.text = "Play";}
				if(DESCARGADOAUDIO2 ==true){textoboton2.text = "Play";}
				if(DESCARGADOAUDIO3 ==true){textoboton3.text = "Play";}
				if(DESCARGADOAUDIO4 ==true){textoboton4.text = "Play";}
				textoboton5.text = "Reproduciendo...";
				if(DESCARGADOAUDIO6 ==true){textoboton6.text = "Play";}
				if(DESCARGADOAUDIO7 ==true){textoboton7.text = "Play";}
				if(DESCARGADOAUDIO8 ==true){textoboton8.text = "Play";}
				if(DESCARGADOAUDIO9 ==true){textoboton9.text = "Play";}
				if(DESCARGADOAUDIO10 ==true){textoboton10.text = "Play";}
				if(DESCARGADOAUDIO11 ==true){textoboton11.text = "Play";}
			}
			else{
				textoboton5.text = "Conectando... ";
			}
			if(audio.isPlaying == false && www5.isDone == true && DESCARGADOAUDIO5 == false){
				textoboton5.text = "Error Reintentar";
				Debug.Log("condicion failed aduio no is playing");
				guarda.text = "Failed Error de conexion ";
				ayuda5 = true;
				Button5.enabled = true;
			}
			if(ayuda5 == false){
				Button5.enabled = false;
				guarda.text = "Download " + (www5.progress*100f).ToString("00") + "%";
			}
			
			if(DESCARGADOAUDIO5 == true){
				Button5.enabled = true;
				StopCoroutine(play5());
			}
			break;
		case 6:
			ayuda6 = false;
			if(www6.isDone == true){
				if(DESCARGADOAUDIO1 ==true){textoboton1.text = "Play";}
				if(DESCARGADOAUDIO2 ==true){textoboton2.text = "Play";}
				if(DESCARGADOAUDIO3 ==true){textoboton3.text = "Play";}
				if(DESCARGADOAUDIO4 ==true){textoboton4.text = "Play";}
				if(DESCARGADOAUDIO5 ==true){textoboton5.text = "Play";}
				textoboton6.text = "Reproduciendo...";
				if(DESCARGADOAUDIO7 ==true){textoboton7.text = "Play";}
				if(DESCARGADOAUDIO8 ==true){textoboton8.text = "Play";}
				if(DESCARGADOAUDIO9 ==true){textoboton9.text = "Play";}
				if(DESCARGADOAUDIO10 ==true){textoboton10.text = "Play";}
				if(DESCARGADOAUDIO11 ==true){textoboton11.text = "Play";}
			}
			else{
				textoboton6.text = "Conectando... ";
			}
			if(audio.isPlaying == false && www6.isDone == true && DESCARGADOAUDIO6 == false){
				textoboton6.text = "Error Reintentar";
				Debug.Log("condicion failed aduio no is playing");
				guarda.text = "Failed Error de conexion ";
				ayuda6 = true;
				Button6.enabled = true;
			}
			if(ayuda6 == false){
				Button6.enabled = false;
				guarda.text = "Download " + (www6.progress*100f).ToString("00") + "%";
			}
			
			if(DESCARGADOAUDIO6 == true){
				Button6.enabled = true;
				StopCoroutine(play6());
			}
			break;
		case 7:
			ayuda7 = false;
			if(www7.isDone == true){
				if(DESCARGADOAUDIO1 ==true){textoboton1.text = "Play";}
				if(DESCARGADOAUDIO2 ==true){textoboton2.text = "Play";}
				if(DESCARGADOAUDIO3 ==true){textoboton3.text = "Play";}
				if(DESCARGADOAUDIO4 ==true){textoboton4.text = "Play";}
				if(DESCARGADOAUDIO5 ==true){textoboton5.text = "Play";}
				if(DESCARGADOAUDIO6 ==true){textoboton6.text = "Play";}
				textoboton7.text = "Reproduciendo...";
				if(DESCARGADOAUDIO8 ==true){textoboton8.text = "Play";}
				if(DESCARGADOAUDIO9 ==true){textoboton9.text = "Play";}
				if(DESCARGADOAUDIO10 ==true){textoboton10.text = "Play";}
				if(DESCARGADOAUDIO11 ==true){textoboton11.text = "Play";}
			}
			else{
				textoboton7.text = "Conectando... ";
			}
			if(audio.isPlaying == false && www7.isDone == true && DESCARGADOAUDIO7 == false){
				textoboton7.text = "Error Reintentar";
				Debug.Log("condicion failed aduio no is playing");
				guarda.text = "Failed Error de conexion ";
				ayuda7 = true;
				Button7.enabled = true;
			}
			if(ayuda7 == false){
				Button7.enabled = false;
				guarda.text = "Download " + (www7.progress*100f).ToString("00") + "%";
			}
			
			if(DESCARGADOAUDIO7 == true){
				Button7.enabled = true;
				StopCoroutine(play7());
			}
			break;
		case 8:
			ayuda8 = false;
			if(www8.isDone == true){
				if(DESCARGADOAUDIO1 ==true){textoboton1.text = "Play";}
				if(DESCARGADOAUDIO2 ==true){textoboton2.text = "Play";}
				if(DESCARGADOAUDIO3 ==true){textoboton3.text = "Play";}
				if(DESCARGADOAUDIO4 ==true){textoboton4.text = "Play";}
				if(DESCARGADOAUDIO5 ==true){textoboton5.text = "Play";}
				if(DESCARGADOAUDIO6 ==true){textoboton6.text = "Play";}
				if(DESCARGADOAUDIO7 ==true){textoboton7.text = "Play";}
				textoboton8.text = "Reproduciendo...";
				if(DESCARGADOAUDIO9 ==true){textoboton9.text = "Play";}
				if(DESCARGADOAUDIO10 ==true){textoboton10.text = "Play";}
				if(DESCARGADOAUDIO11 ==true){textoboton11.text = "Play";}
			}
			else{
				textoboton8.text = "Conectando... ";
			}
			if(audio.isPlaying == false && www8.isDone == true && DESCARGADOAUDIO8 == false){
				textoboton8.text = "Error Reintentar";
				Debug.Log("condicion failed aduio no is playing");
				guarda.text = "Failed Error de conexion ";
				ayuda8 = true;
				Button8.enabled = true;
			}
			if(ayuda8 == false){
				Button8.enabled = false;
				guarda.text = "Download " + (www8.progress*100f).ToString("00") + "%";
			}
			
			if(DESCARGADOAUDIO8 == true){
				Button8.enabled = true;
				StopCoroutine(play8());
			}
			break;
		case 9:
			ayuda9 = false;
			if(www9.isDone == true){
				if(DESCARGADOAUDIO1 ==true){textoboton1.text = "Play";}
				if(DESCARGADOAUDIO2 ==true){textoboton2.text = "Play";}
				if(DESCARGADOAUDIO3 ==true){textoboton3.text = "Play";}
				if(DESCARGADOAUDIO4 ==true){textoboton4.text = "Play";}
				if(DESCARGADOAUDIO5 ==true){textoboton5.text = "Play";}
				if(DESCARGADOAUDIO6 ==true){textoboton6.text = "Play";}
				if(DESCARGADOAUDIO7 ==true){textoboton7.text = "Play";}
				if(DESCARGADOAUDIO8 ==true){textoboton8.text = "Play";}
				textoboton9.text = "Reproduciendo...";
				if(DESCARGADOAUDIO10 ==true){textoboton10.text = "Play";}
				if(DESCARGADOAUDIO11 ==true){textoboton11.text = "Play";}
			}
			else{
				textoboton9.text = "Conectando... ";
			}
			if(audio.isPlaying == false && www9.isDone == true && DESCARGADOAUDIO9 == false){
				textoboton9.text = "Error Reintentar";
				Debug.Log("condicion failed aduio no is playing");
				guarda.text = "Failed Error de conexion ";
				ayuda9 = true;
				Button9.enabled = true;
			}
			if(ayuda9 == false){
				Button9.enabled = false;
				guarda.text = "Download " + (www9.progress*100f).ToString("00") + "%";
			}
			
			if(DESCARGADOAUDIO9 == true){
				Button9.enabled = true;
				StopCoroutine(play9());
			}
			break;
			
		case 10:
			ayuda10 = false;
			if(www10.isDone == true){
				if(DESCARGADOAUDIO1 ==true){textoboton1.text = "Play";}
				if(DESCARGADOAUDIO2 ==true){textoboton2.text = "Play";}
				if(DESCARGADOAUDIO3 ==true){textoboton3.text = "Play";}
				if(DESCARGADOAUDIO4 ==true){textoboton4.text = "Play";}
				if(DESCARGADOAUDIO5 ==true){textoboton5.text = "Play";}
				if(DESCARGADOAUDIO6 ==true){textoboton6.text = "Play";}
				if(DESCARGADOAUDIO7 ==true){textoboton7.text = "Play";}
				if(DESCARGADOAUDIO8 ==true){textoboton8.text = "Play";}
				if(DESCARGADOAUDIO9 ==true){textoboton9.text = "Play";}
				textoboton10.text = "Reproduciendo...";
				if(DESCARGADOAUDIO11 ==true){textoboton11.text = "Play";}
			}
			else{
				textoboton10.text = "Conectando... ";
			}
			if(audio.isPlaying == false && www10.isDone == true && DESCARGADOAUDIO10 == false){
				textoboton10.text = "Error Reintentar";
				Debug.Log("condicion failed aduio no is playing");
				guarda.text = "Failed Error de conexion ";
				ayuda10 = true;
				Button10.enabled = true;
			}
			if(ayuda10 == false){
				Button10.enabled = false;
				guarda.text = "Download " + (www10.progress*100f).ToString("00") + "%";
			}
			
			if(DESCARGADOAUDIO10 == true){
				Button10.enabled = true;
				StopCoroutine(play10());
			}
			break;
			
		case 11:
			ayuda11 = false;
			if(www11.isDone == true){
				if(DESCARGADOAUDIO1 ==true){textoboton1.text = "Play";}
				if(DESCARGADOAUDIO2 ==true){textoboton2.text = "Play";}
				if(DESCARGADOAUDIO3 ==true){textoboton3.text = "Play";}
				if(DESCARGADOAUDIO4 ==true){textoboton4.text = "Play";}
				if(DESCARGADOAUDIO5 ==true){textoboton5.text = "Play";}
				if(DESCARGADOAUDIO6 ==true){textoboton6.text = "Play";}
				if(DESCARGADOAUDIO7 ==true){textoboton7.text = "Play";}
				if(DESCARGADOAUDIO8 ==true){textoboton8.text = "Play";}
				if(DESCARGADOAUDIO9 ==true){textoboton9.text = "Play";}
				if(DESCARGADOAUDIO10 ==true){textoboton10.text = "Play";}
				textoboton11.text = "Reproduciendo...";
			}
			else{
				textoboton11.text = "Conectando... ";
			}
			if(audio.isPlaying == false && www11.isDone == true && DESCARGADOAUDIO11 == false){
				textoboton11.text = "Error Reintentar";
				Debug.Log("condicion failed aduio no is playing");
				guarda.text = "Failed Error de conexion ";
				ayuda11 = true;
				Button11.enabled = true;
			}
			// With num left on this slot after success, the case keeps running every frame, so the
			// label stays on the playing text and the status line on 100 percent until another
			// slot is requested.
			if(ayuda11 == false){
				Button11.enabled = false;
				guarda.text = "Download " + (www11.progress*100f).ToString("00") + "%";
			}
			
			if(DESCARGADOAUDIO11 == true){
				Button11.enabled = true;
				StopCoroutine(play11());
			}
			break;
		}
	}
}
