using UnityEngine;

/// <summary>
/// Makes the guide arrow bob sideways, as DownArrowEffect bobs it down.
/// </summary>
public class LeftArrowEffect : MonoBehaviour {

	void Start () {
	    iTween.MoveTo(gameObject,iTween.Hash("x", gameObject.transform.position.x - 0.2f,
	                                          "easeType",iTween.EaseType.easeOutSine,
	                                          "time",0.5f,
	                                          "loopType",iTween.LoopType.pingPong
	                                           ));
	}
}
