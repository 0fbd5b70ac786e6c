using UnityEngine;

/// <summary>
/// The idle pulse of a button or tool that is waiting to be tapped. The level removes it and stops
/// the tween when the tap comes.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
	    iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutQuad, "loopType", iTween.LoopType.pingPong));
	}
}
