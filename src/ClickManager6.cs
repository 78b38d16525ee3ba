/*
 * Turns a left click into a 2D point test and, on a hit, passes the collider's object name to
 * GreetingsManager6 to play a greeting.
 */
using UnityEngine;

public class ClickManager6 : MonoBehaviour {


	void Update ()
	{

		if (Input.GetMouseButtonDown(0))
		{	
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 mousePos2D = new Vector2(mousePos.x, mousePos.y);
			RaycastHit2D hit = Physics2D.Raycast(mousePos2D, Vector2.zero);
          
			if (hit.collider != null)
			{
            	GreetingsManager6.grtMgrInstance.PlayGreetingsSnd (hit.collider.gameObject.name);          
            	
			}
		}
	}


}
