using UnityEngine;

public class ClickManager2 : MonoBehaviour {


	void Update ()
	{

		if (Input.GetMouseButtonDown(0))
		{	
			Vector3 test = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 test2 = new Vector2(test.x, test.y);
			// The zero-direction ray hits only the collider under the pointer, and its name picks
			// the greeting.
			RaycastHit2D hit = Physics2D.Raycast(test2, Vector2.zero);
          
			if (hit.collider != null)
			{
            	GreetingsManager2.grtMgrInstance.PlayGreetingsSnd (hit.collider.gameObject.name);          
            	
			}
		}
	}


}
