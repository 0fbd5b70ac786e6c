/*
 * Makes its object bob up and down from start through an endlessly looping iTween move.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {


	void Start () {
	    // The target is 0.2 below the start with z forced to 0; pingPong swings back and forth in
	    // 0.5 s legs.
	    iTween.MoveTo(gameObject,iTween.Hash("position", 
            	                                new Vector3(gameObject.transform.position.x,
                                                            gameObject.transform.position.y - 0.2f,
                	                                        0), 
                	                          "easeType",iTween.EaseType.easeOutSine, 
                	                          "time",0.5f,
                	                          "loopType",iTween.LoopType.pingPong
                	                           ));
	}
	


}
