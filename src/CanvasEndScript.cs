/*
 * Starts with its canvas hidden; Open and Close pair CanvasGroup alpha with the object's active
 * state.
 */
using UnityEngine;

public class CanvasEndScript : MonoBehaviour {

	CanvasGroup canGrp;

	void Start () {
		canGrp = GetComponent<CanvasGroup>();
		canGrp.alpha = 0;
		gameObject.SetActive(false);
	}
	
	public void OpenCanvas(){
		canGrp.alpha = 1;
		gameObject.SetActive(true);
		
	}

	public void CloseCanvas()
	{
		canGrp.alpha = 0;
		gameObject.SetActive(false);
	}
}
