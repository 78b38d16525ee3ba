/*
 * Plays short sound effects through one AudioSource. Start loads six clips from Resources. Update
 * point-tests each left click and plays a sound for four named objects. PlayClick and PlayTap are
 * public for other scripts and UI buttons. Each play assigns a new clip and calls Play, which cuts
 * off whatever was sounding.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class EffectScript : MonoBehaviour {

	AudioClip clickSnd;
	AudioClip yawnSnd;
	AudioClip brushSnd;
	AudioClip bubblesSnd;
	AudioClip snoreSnd;
	AudioClip tapSnd;

	AudioSource audioSrc;

	void Start () {

		// Paths are relative to a Resources folder and are resolved when the game runs.
		clickSnd = (AudioClip)Resources.Load ("Audio/click");
		yawnSnd = (AudioClip)Resources.Load ("Audio/_yawn");
		brushSnd = (AudioClip)Resources.Load ("Audio/_brush");
		bubblesSnd = (AudioClip)Resources.Load ("Audio/_bubbles");
		snoreSnd = (AudioClip)Resources.Load ("Audio/_snore");
		tapSnd = (AudioClip)Resources.Load ("Audio/tapsnd");
		// The AudioSource must sit on the same object; every Play method depends on it.
		audioSrc = GetComponent<AudioSource> ();
	}

	void Update ()
	{	
		if (Input.GetMouseButtonDown(0))
		{	
		  Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
          Vector2 mousePos2D = new Vector2(mousePos.x, mousePos.y);
          RaycastHit2D hit = Physics2D.Raycast(mousePos2D, Vector2.zero);
          
          if (hit.collider != null)
          {
            // Names must match exactly; only these four objects trigger a sound, and other hits
            // are ignored.
            if(hit.collider.gameObject.name == "EfxGameObject2"){ //Yawn
              PlayYawn();
            }
            if(hit.collider.gameObject.name == "EfxGameObject5"){ //Brush
              PlayBrush();
            }
            if(hit.collider.gameObject.name == "EfxGameObject6"){ //Bubbles
             PlayBubbles();
            }
            if(hit.collider.gameObject.name == "EfxGameObject18"){ //Snore
              PlaySnore();
            }
          }
        }
	}
	
	public void PlayClick(){
		audioSrc.clip = clickSnd;
		audioSrc.Play ();
	}

	public void PlayTap(){
		audioSrc.clip = tapSnd;
		audioSrc.Play();
	}

	void PlayYawn(){
		audioSrc.clip = yawnSnd;
		audioSrc.Play ();
	}

	void PlayBrush(){
		audioSrc.clip = brushSnd;
		audioSrc.Play ();
	}

	void PlayBubbles(){
		audioSrc.clip = bubblesSnd;
		audioSrc.Play ();
	}

	void PlaySnore(){
		audioSrc.clip = snoreSnd;
		audioSrc.Play ();
	}
}
