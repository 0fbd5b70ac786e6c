/*
 * Runs the first level as one fixed chain of animated steps. The player opens the hood, opens a
 * tool box and uses the blower, welder, hammer and screw machine, then swaps a net, pours oil and
 * water, fits two connectors and finally gets a next button. Each step either waits in a coroutine
 * or hands off through iTween's oncomplete, which calls the named method on this object when a
 * tween ends, so renaming any of those string-named methods silently breaks the chain. Steps that
 * need the player end by enabling a tk2dButton or adding Drag, and the chain resumes when outside
 * code calls a public method or a handler here. Every object is looked up by name with
 * GameObject.Find on each use, so the scene needs active objects with exactly these names.
 */
using UnityEngine;
using System.Collections;

public class Level1 : MonoBehaviour {

	/// <summary>
	/// Kept inactive by Start, activated when the hood opens and deactivated again after the engine
	/// shakes. GameObject.Find skips inactive objects, so anything under it can only be found while
	/// it is active.
	/// </summary>
	public GameObject Engine;

	/// <summary>
	/// Resets the single shared Arrow object and points it at a new spot. Every step calls this, so
	/// only one hint is ever set up at a time.
	/// </summary>
	public void downArrow(float pX, float pY)
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// Stops any tween still running on the arrow, so it cannot keep moving the arrow away from
		// the new position.
		iTween.Stop (GameObject.Find ("Arrow"));
		// Removes whichever arrow effect is attached, down or left, so only the fresh
		// DownArrowEffect added below drives the arrow; on a call with neither attached, both
		// checks simply skip.
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ()!= null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		// The Vector2 converts to a Vector3 with z of 0, so the arrow is always placed on the z =
		// 0 plane.
		GameObject.Find ("Arrow").transform.position = new Vector2 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	/// <summary>
	/// Puts the scene in its starting state: every tool button disabled and shrunk to zero scale,
	/// and the overlay sprites made fully transparent with alpha 0 while still present. It then
	/// schedules the first step.
	/// </summary>
	void Start ()
	{
		Engine.SetActive (false);

		GameObject.Find ("Boxs").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("BlowerBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("WeldBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("HammerBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("CMBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Oil").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Water").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Bonet").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Engen").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Engen").GetComponent<tk2dButton> ().enabled = false;
		// Zero scale hides these buttons until boxOpen grows them to 1; btnsB shrinks them back to
		// 0 at the end.
		GameObject.Find ("BlowerBtn").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.Find ("WeldBtn").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.Find ("HammerBtn").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.Find ("CMBtn").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.Find ("Spark").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// The flame keeps z at 1 here while x and y are 0, whereas weldB sets all three to 0.
		GameObject.Find ("WeldingFire").transform.localScale = new Vector3(0f,0f,1f);
		StartCoroutine (bonetOpen ());
	}
	/// <summary>
	/// Half a second after Start, points the arrow at the hood and enables the Engen button, the
	/// first thing the player can press.
	/// </summary>
	IEnumerator bonetOpen ()
	{
		yield return new WaitForSeconds (0.5f);
	
		downArrow (-2.023f, 0.328f);
		GameObject.Find ("Engen").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Nothing in this class calls it; it runs when the hood is pressed from outside. It disables
	/// Engen at once, so a second press cannot restart the sequence, shows the opened hood sprites
	/// and continues after a delay.
	/// </summary>
	void engenOpen ()
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Engen").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Bonet").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("Engen").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		StartCoroutine (bonet2Open ());
	}
	IEnumerator bonet2Open ()
	{
		yield return new WaitForSeconds (0.5f);
		// Engine is activated before the Find calls below, which matters for any of these objects
		// that sit under it, since GameObject.Find does not return inactive objects.
		Engine.SetActive (true);
		// NetBoxClose and Net stay disabled until the screw machine and net steps enable them much
		// later.
		GameObject.Find ("NetBoxClose").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Net").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Net").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("Wires2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// Tools slides in over 1 second after a 0.5 second delay, so boxAl runs about 1.5 seconds
		// after this coroutine resumes.
		iTween.MoveTo (GameObject.Find ("Tools"), iTween.Hash ("x", 3.86f, "y", -0.2f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "boxAl",
			"oncompletetarget", gameObject));
	}
	/// <summary>
	/// Invites a press on the tool box by adding ScaleBtnEffect and enabling its button; boxOpen
	/// destroys that component again.
	/// </summary>
	void boxAl()
	{
		GameObject.Find ("Boxs").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("Boxs").GetComponent<tk2dButton> ().enabled = true;
	}
	void boxOpen()
	{
		Destroy (GameObject.Find ("Boxs").GetComponent<ScaleBtnEffect> ());
		// Stopping tweens and forcing scale 1 undoes whatever ScaleBtnEffect left halfway through
		// an animation.
		iTween.Stop (GameObject.Find ("Boxs"));
		GameObject.Find ("Boxs").transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObject.Find ("Boxs").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Boxs").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Boxs").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tool box open"));
		// The four buttons grow for 0.5 seconds each after delays of 0.1, 0.2, 0.3 and 0.4
		// seconds, so CMBtn finishes last at about 0.9 seconds. Only its tween carries the
		// oncomplete, so blowrAl runs once all four are fully shown.
		iTween.ScaleTo (GameObject.Find ("BlowerBtn"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("WeldBtn"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("HammerBtn"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.3f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("CMBtn"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.4f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete","blowrAl",
			"oncompletetarget", gameObject));
	}
	/// <summary>
	/// Only the blower button is enabled here; the weld, hammer and machine buttons are enabled one
	/// at a time as each earlier tool leaves.
	/// </summary>
	void blowrAl()
	{
		GameObject.Find ("BlowerBtn").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("BlowerBtn").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Nothing in this class calls it. It follows the same pattern as the other tool buttons: it
	/// drops the pulse effect, stops tweens, resets scale and disables the button so it fires once,
	/// then brings the tool in.
	/// </summary>
	void blowerBtn()
	{
		Debug.Log ("AL");
		Destroy (GameObject.Find ("BlowerBtn").GetComponent<ScaleBtnEffect> ());
		iTween.Stop (GameObject.Find ("BlowerBtn"));
		GameObject.Find ("BlowerBtn").transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObject.Find ("BlowerBtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Blower"), iTween.Hash ("x", -2.703523f, "y", 0.4188174f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "blowerD",
			"oncompletetarget", gameObject));
	}
	/// <summary>
	/// Once the blower has arrived, points the arrow at the target and makes the blower draggable;
	/// the step then waits until outside code calls blowerBM.
	/// </summary>
	void blowerD()
	{
		downArrow (-3.38f, 1.42f);
		GameObject.Find ("Blower").AddComponent<Drag>();
	}
	/// <summary>
	/// Public so other code can end the blower step. It sends the blower off to the left with an
	/// elastic ease-in and only then enables the weld button through weldAL.
	/// </summary>
	public void blowerBM()
	{
		iTween.MoveTo (GameObject.Find ("Blower"), iTween.Hash ("x", -5.61f, "y", 0.4188174f, "time", 1f, "easetype", iTween.EaseType.easeInElastic,"oncomplete","weldAL",
			"oncompletetarget",gameObject));
	}
	void weldAL()
	{
		GameObject.Find ("WeldBtn").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("WeldBtn").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Same button pattern as blowerBtn, bringing in the welding torch.
	/// </summary>
	void weldBtn()
	{
		Destroy (GameObject.Find ("WeldBtn").GetComponent<ScaleBtnEffect> ());
		iTween.Stop (GameObject.Find ("WeldBtn"));
		GameObject.Find ("WeldBtn").transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObject.Find ("WeldBtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Welding"), iTween.Hash ("x", -3.3f, "y", 0.66f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "weldingD",
			"oncompletetarget", gameObject));
	}
	/// <summary>
	/// The collider is resized and recentred after Drag is added, and weldB later destroys both, so
	/// the torch cannot be dragged again once welding is done.
	/// </summary>
	void weldingD()
	{
		downArrow (-4.13f, 1.06f);
		GameObject.Find ("Welding").AddComponent<Drag>();
		GameObject.Find ("Welding").GetComponent<BoxCollider> ().size = new Vector3 (8.784664f, 2.1f, 0f);
		GameObject.Find ("Welding").GetComponent<BoxCollider> ().center = new Vector3 (-4.57767f, -0.07000005f, 0f);
	}
	/// <summary>
	/// Plays the shared TaskParticle effect and sound that mark a finished task, then removes
	/// dragging and hides the flame before sending the torch away.
	/// </summary>
	public void weldB()
	{
		GameObject.Find ("TaskParticle").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("TaskParticle").GetComponent<AudioSource> ().Play ();
		Destroy (GameObject.Find ("Welding").GetComponent<Drag>());
		Destroy (GameObject.Find ("Welding").GetComponent<BoxCollider> ());
		// The flame's tween is stopped first, or it could keep rescaling the flame after it is set
		// to zero.
		iTween.Stop(GameObject.Find ("WeldingFire"));
		GameObject.Find ("WeldingFire").transform.localScale = new Vector3(0f,0f,0f);
		iTween.MoveTo (GameObject.Find ("Welding"), iTween.Hash ("x", -5.61f, "y", 0.4188174f, "time", 1f, "easetype", iTween.EaseType.easeInElastic,"oncomplete","hammerAL",
			"oncompletetarget",gameObject));
	}
	void hammerAL()
	{
		GameObject.Find ("HammerBtn").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("HammerBtn").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Same button pattern as blowerBtn; unlike the other tools, this move has no delay and lasts
	/// 0.5 seconds.
	/// </summary>
	void hammerBtn()
	{
		Destroy (GameObject.Find ("HammerBtn").GetComponent<ScaleBtnEffect> ());
		iTween.Stop (GameObject.Find ("HammerBtn"));
		GameObject.Find ("HammerBtn").transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObject.Find ("HammerBtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Hammer"), iTween.Hash ("x", -4.067f, "y", -0.3179151f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "hammerD",
			"oncompletetarget",gameObject));
	}
	void hammerD()
	{
		downArrow (-4.01f, 0.8f);
		GameObject.Find ("Hammer").AddComponent<Drag>();
	}
	/// <summary>
	/// Rocks the hammer between its current angle and -7.39 degrees on z, looping with pingPong. It
	/// then starts firstH, which runs on its own timer rather than counting swings.
	/// </summary>
	public void hammerRotate()
	{
		iTween.RotateTo (GameObject.Find ("Hammer"), iTween.Hash ("z", -7.39f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		StartCoroutine (firstH ());
	}
	/// <summary>
	/// After 3 seconds of swinging, swaps the Wires sprite for Wires2 by flipping their alphas.
	/// Then, 0.2 seconds later, it rotates the hammer to 43.14 degrees and continues with hammerBM
	/// when that rotation ends.
	/// </summary>
	IEnumerator firstH()
	{
		yield return new WaitForSeconds (3f);
		GameObject.Find ("Wires2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("Wires").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		yield return new WaitForSeconds (0.2f);
		iTween.RotateTo (GameObject.Find ("Hammer"), iTween.Hash ("z", 43.14f, "time", 0.5f, "easetype", iTween.EaseType.linear,"oncomplete","hammerBM",
			"oncompletetarget", gameObject));

	}
	/// <summary>
	/// Marks the hammer task done and moves the hammer away; machineAl enables the last tool button
	/// when it arrives.
	/// </summary>
	void hammerBM()
	{
		GameObject.Find ("TaskParticle").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("TaskParticle").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Hammer"), iTween.Hash ("x", -5.540334f, "y", 1.785509f, "time", 1f, "easetype", iTween.EaseType.easeInElastic,"oncomplete","machineAl",
			"oncompletetarget",gameObject));
	}
	void machineAl()
	{
		GameObject.Find ("CMBtn").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("CMBtn").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Same button pattern as blowerBtn, bringing in the screw machine.
	/// </summary>
	void machineBtn()
	{
		Destroy (GameObject.Find ("CMBtn").GetComponent<ScaleBtnEffect> ());
		iTween.Stop (GameObject.Find ("CMBtn"));
		GameObject.Find ("CMBtn").transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObject.Find ("CMBtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("ScrewMachine"), iTween.Hash("x",-4.619725f,"y",0.4277999f, "time",0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "machineD",
			"oncompletetarget",gameObject));
	}
	void machineD()
	{
		downArrow (-3.735548f, 1.066909f);
		GameObject.Find ("ScrewMachine").AddComponent<Drag>();
	}
	/// <summary>
	/// Parenting Patch to ScrewMachine makes it travel with the machine during the move below. The
	/// 0.01 second pingPong rotation toward 33 degrees makes the machine jitter rapidly while the 1
	/// second move runs, and machinestop ends both.
	/// </summary>
	public void machineW()
	{

		GameObject.Find ("Patch").transform.parent = GameObject.Find ("ScrewMachine").transform;
		iTween.RotateTo (GameObject.Find ("ScrewMachine"), iTween.Hash ("z", 33f, "time", 0.01f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("Patch").GetComponent<tk2dSpriteAnimator> ().Play ();
		iTween.MoveTo (GameObject.Find ("ScrewMachine"), iTween.Hash("x",-0.9439436f,"y",-0.9871556f ,"time",1f, "easetype",iTween.EaseType.linear, "oncomplete", "machinestop",
			"oncompletetarget",gameObject));
	}
	/// <summary>
	/// iTween.Stop ends every tween on the machine, including the endless pingPong rotation, and
	/// the angle is then fixed at 31 degrees so it does not stop at a random point mid-jitter.
	/// NetBoxClose is enabled for the first time since bonet2Open disabled it.
	/// </summary>
	void machinestop()
	{
		iTween.Stop (GameObject.Find ("ScrewMachine"));
		GameObject.Find ("ScrewMachine").transform.localRotation = Quaternion.Euler (0f, 0f, 31f);
		downArrow (-1.98f, -0.36f);
		GameObject.Find ("NetBoxClose").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Nothing in this class calls it; it runs when the box lid is pressed. Disabling both the
	/// button and the collider means the lid cannot be pressed again, and sorting order 80 draws it
	/// above other sprites while it moves in local coordinates.
	/// </summary>
	void lidOp()
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("NetBoxClose").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("NetBoxClose").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("NetBoxClose").GetComponent<tk2dSprite> ().SortingOrder = 80;
		iTween.MoveTo (GameObject.Find ("NetBoxClose"), iTween.Hash ("x", -0.9612867f, "y", -0.9411194f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, 
			"oncomplete", "netAl",
			"oncompletetarget", gameObject));
	}
	/// <summary>
	/// Enables the Net button and collider together, both of which bonet2Open had disabled.
	/// </summary>
	void netAl()
	{
		downArrow (-2.023f, -0.463f);
		GameObject.Find ("Net").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Net").GetComponent<BoxCollider> ().enabled = true;
	}
	/// <summary>
	/// Nothing in this class calls it. Pressing the net hides the arrow, locks the net against
	/// further presses and moves it aside, and nextNet then brings in Net2.
	/// </summary>
	void change()
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Net").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Net").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("Net").GetComponent<tk2dSprite> ().SortingOrder = 80;
		iTween.MoveTo (GameObject.Find ("Net"), iTween.Hash ("x", -5.494378f, "y", -0.7781508f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, 
			"oncomplete", "nextNet",
			"oncompletetarget", gameObject));
	}
	void nextNet()
	{
		iTween.MoveTo (GameObject.Find ("Net2"), iTween.Hash ("x", -2.070601f, "y", -0.9047611f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear,
			"oncomplete", "boxOset",
			"oncompletetarget", gameObject));
	}
	/// <summary>
	/// Net2 drops to sorting order 16 before the lid returns, so the lid, at 80 from lidOp and then
	/// 25 in patch2set, draws above it.
	/// </summary>
	void boxOset()
	{
		GameObject.Find ("Net2").GetComponent<tk2dSprite> ().SortingOrder = 16;
		iTween.MoveTo (GameObject.Find ("NetBoxClose"), iTween.Hash ("x", -2.090024f, "y", -0.7319177f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear,
			"oncomplete", "patch2set",
			"oncompletetarget", gameObject));
	}
	/// <summary>
	/// Repeats the jitter-and-move pattern of machineW for the second patch, this time playing the
	/// clip named Patch2Anim instead of the default clip.
	/// </summary>
	void patch2set()
	{
		GameObject.Find ("NetBoxClose").GetComponent<tk2dSprite> ().SortingOrder = 25;
		iTween.RotateTo (GameObject.Find ("ScrewMachine"), iTween.Hash ("z", 33f, "time", 0.01f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("Patch").GetComponent<tk2dSpriteAnimator> ().Play ("Patch2Anim");
		iTween.MoveTo (GameObject.Find ("ScrewMachine"), iTween.Hash("x",-1.358316f,"y",-0.9975748f,"time",1f, "easetype",iTween.EaseType.linear, "oncomplete", "machine2stop",
			"oncompletetarget",gameObject));
	}
	/// <summary>
	/// Stops the jitter and fixes the angle at 31 degrees, as machinestop does. Patch is then
	/// handed back to Engine before the machine leaves, so the patch stays behind instead of
	/// travelling away with it.
	/// </summary>
	void machine2stop()
	{
		GameObject.Find ("ScrewMachine").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("TaskParticle").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("TaskParticle").GetComponent<AudioSource> ().Play ();
		iTween.Stop (GameObject.Find ("ScrewMachine"));
		GameObject.Find ("ScrewMachine").transform.localRotation = Quaternion.Euler (0f, 0f, 31f);
		GameObject.Find ("Patch").transform.parent = GameObject.Find ("Engine").transform;
		iTween.MoveTo (GameObject.Find ("ScrewMachine"), iTween.Hash("x",-6.730477f,"y",0.4906105f,"time",1f, "easetype",iTween.EaseType.linear, "oncomplete", "btnsB",
			"oncompletetarget",gameObject));
	}
	/// <summary>
	/// Shrinks the four buttons in reverse order, CMBtn first after 0.1 seconds and BlowerBtn last
	/// after 0.4. boxC is chained from BlowerBtn, the tween that finishes last at 0.9 seconds.
	/// </summary>
	void btnsB()
	{
		iTween.ScaleTo (GameObject.Find ("BlowerBtn"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "delay", 0.4f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete","boxC",
			"oncompletetarget",gameObject));
		iTween.ScaleTo (GameObject.Find ("WeldBtn"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "delay", 0.3f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("HammerBtn"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("CMBtn"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
	}
	/// <summary>
	/// Shows the closed tool box and, after a short pause, sends the tools off.
	/// </summary>
	void boxC()
	{
		GameObject.Find ("Boxs").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Boxs").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tool box close"));
		StartCoroutine (tols2boxB ());
	}
	/// <summary>
	/// Tools moves to local x 6.12 here, while in bonet2Open it moved to world x 3.86, because only
	/// this tween sets islocal.
	/// </summary>
	IEnumerator tols2boxB()
	{
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("Tools"), iTween.Hash ("x", 6.12f, "y", -0.2f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "fillerM",
			"oncompletetarget", gameObject));		
	}
	/// <summary>
	/// Places DepthMask, then raises Filler to local y 1.224; filler2M follows and lowers it to
	/// 0.888 while the oil bottle comes in.
	/// </summary>
	void fillerM()
	{
		GameObject.Find ("DepthMask").transform.position = new Vector3 (1.518407f, 0.2835116f, 0f);
		iTween.MoveTo (GameObject.Find ("Filler"), iTween.Hash("x",1.230196f,"y",1.224f, "time",0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "filler2M",
			"oncompletetarget",gameObject));
	}
	void filler2M()
	{		
		iTween.MoveTo (GameObject.Find ("Filler"), iTween.Hash("x",1.230196f,"y",0.888f ,"time",0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("OilBottle"), iTween.Hash ("x", -4.138456f, "y", -0.12f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "bottleD",
			"oncompletetarget", gameObject));
	}
	/// <summary>
	/// Once the oil bottle has arrived, points the arrow and makes it draggable; outside code
	/// continues the step through bottleS.
	/// </summary>
	void bottleD()
	{		
		downArrow (-4.080128f, 0.7735937f);
		GameObject.Find ("OilBottle").AddComponent<Drag>();
	}
	/// <summary>
	/// Reparenting Lid to Level1 keeps its world position, but it makes the local target below
	/// relative to Level1. The handler is assigned with =, replacing any earlier AnimationCompleted
	/// handler, so oils runs when the bottle's clip finishes.
	/// </summary>
	public void bottleS()
	{		
		GameObject.Find ("Lid").transform.parent = GameObject.Find ("Level1").transform;
		iTween.MoveTo (GameObject.Find ("Lid"), iTween.Hash("x",  0.7579922f, "y", 3.74f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("OilBottle").GetComponent<tk2dSpriteAnimator> ().Play();
		GameObject.Find ("OilBottle").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = oils;
	}
	/// <summary>
	/// Matches the tk2dSpriteAnimator completion signature; both parameters are ignored.
	/// </summary>
	void oils(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		GameObject.Find ("Oil").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		StartCoroutine(botalB());
	}
	/// <summary>
	/// Shows the poured oil for 1.5 seconds, then hides it, swaps the bottle to its lidless sprite,
	/// sends the bottle away and raises Filler to 1.206; filleB follows.
	/// </summary>
	IEnumerator botalB()
	{
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Oil").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("OilBottle").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("OilBottle").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("oil bottle without lid"));
		iTween.MoveTo (GameObject.Find ("OilBottle"), iTween.Hash ("x", -6.240454f, "y", -1.462079f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Filler"), iTween.Hash("x",1.230196f ,"y",1.206f , "time",0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "filleB",
			"oncompletetarget",gameObject));
	}
	/// <summary>
	/// Moves DepthMask to a second position, slides Filler to x 5.38 and plays the task effect;
	/// waterBottleM runs after the slide.
	/// </summary>
	void filleB()
	{
		GameObject.Find ("DepthMask").transform.position = new Vector3 (5.958787f, 2.96714f, 0f);		
		iTween.MoveTo (GameObject.Find ("Filler"), iTween.Hash("x",5.38f,"y",1.206f ,"time",0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "waterBottleM",
			"oncompletetarget",gameObject));
		GameObject.Find ("TaskParticle").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("TaskParticle").GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// The water bottle goes to the same local target the oil bottle used in filler2M, -4.138456
	/// and -0.12.
	/// </summary>
	void waterBottleM()
	{
		iTween.MoveTo (GameObject.Find ("OilAreaLid"), iTween.Hash ("x", 1.421894f, "y", 0.9034817f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("WaterBottle"), iTween.Hash ("x", -4.138456f, "y", -0.12f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "bottleWD",
			"oncompletetarget", gameObject));
	}
	/// <summary>
	/// OilAreaLid is parented to Engine only after its move in waterBottleM has had time to run, so
	/// it then stays with the engine.
	/// </summary>
	void bottleWD()
	{
		GameObject.Find ("OilAreaLid").transform.parent = GameObject.Find ("Engine").transform;
		downArrow (-4.12f, 1.04f);
		GameObject.Find ("WaterBottle").AddComponent<Drag>();
	}
	/// <summary>
	/// Tilts the bottle to -68.52 degrees, shows water for 1 second in waterS, then tilts it back
	/// to 0 before WTM.
	/// </summary>
	public void bottlewaterS()
	{
		iTween.RotateTo (GameObject.Find ("WaterBottle"), iTween.Hash ("z", -68.52f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "waterF",
			"oncompletetarget",gameObject));
	}
	void waterF()
	{
		GameObject.Find ("Water").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		StartCoroutine (waterS ());
	}
	IEnumerator waterS()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Water").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.RotateTo (GameObject.Find ("WaterBottle"), iTween.Hash ("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "WTM", 
			"oncompletetarget", gameObject));
	}
	/// <summary>
	/// Closes the water area lid, plays the task effect and sends the bottle away; connettor1M runs
	/// after the bottle's move.
	/// </summary>
	void WTM()
	{
		iTween.MoveTo (GameObject.Find ("WaterAreaLid"), iTween.Hash ("x", -1.543677f, "y", -1.506668f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("TaskParticle").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("TaskParticle").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("WaterBottle"), iTween.Hash ("x", -6.325296f, "y", -1.032671f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "connettor1M",
			"oncompletetarget", gameObject));
	}
	/// <summary>
	/// Parents WaterAreaLid to Engine, then brings Connector1 to world position -3.883569,
	/// -0.1387621.
	/// </summary>
	void connettor1M()
	{		
		GameObject.Find ("WaterAreaLid").transform.parent = GameObject.Find ("Engine").transform;
		iTween.MoveTo (GameObject.Find ("Connector1"), iTween.Hash ("x", -3.883569f, "y", -0.1387621f, "time", 0.5f, "easetype", iTween.EaseType.linear,
			"oncomplete", "connettor1D",
			"oncompletetarget", gameObject));
	}
	void connettor1D()
	{
		downArrow (-4.080128f, 0.542f);
		GameObject.Find ("Connector1").AddComponent<Drag>();
	}
	/// <summary>
	/// Swaps Connector1 to the wire1 sprite and parents it to Engine, then brings Connector2 to the
	/// same world position that Connector1 used.
	/// </summary>
	public void connetc1S()
	{
		GameObject.Find ("Connector1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Connector1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("wire1"));
		GameObject.Find ("Connector1").transform.parent = GameObject.Find ("Engine").transform;
		iTween.MoveTo (GameObject.Find ("Connector2"), iTween.Hash ("x", -3.883569f, "y", -0.1387621f, "time", 0.5f, "easetype", iTween.EaseType.linear,
			"oncomplete", "connettor2D",
			"oncompletetarget", gameObject));	
	}
	void connettor2D()
	{
		downArrow (-4.080128f, 0.516f);
		GameObject.Find ("Connector2").AddComponent<Drag>();
	}
	/// <summary>
	/// Swaps Connector2 to the wire4 sprite and parents it to Engine, then starts the closing
	/// sequence.
	/// </summary>
	public void connetc2S()
	{
		GameObject.Find ("Connector2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Connector2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("wire4"));
		GameObject.Find ("Connector2").transform.parent = GameObject.Find ("Engine").transform;
		StartCoroutine (engnSet ());
	}
	/// <summary>
	/// Shakes the object named Engine by up to 0.1 on each axis for 0.5 seconds and plays its
	/// sound. Two seconds later it deactivates the Engine field, hides the hood sprites and slides
	/// NextBtn to x 3.45.
	/// </summary>
	IEnumerator engnSet()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.ShakePosition (GameObject.Find ("Engine"), iTween.Hash ("amount", new Vector3 (0.1f, 0.1f, 0.1f), "time", 0.5f));
		GameObject.Find ("Engine").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2f);
		// After this, GameObject.Find can no longer return the Engine field's object or anything
		// under it.
		Engine.SetActive (false);
		GameObject.Find ("Bonet").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Engen").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 3.45f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
	}
	/// <summary>
	/// Nothing in this class calls it. It clears scene1 and sets scene2 on GameManager before
	/// loading the scene at build index 1.
	/// </summary>
	void nextScene()
	{
		GameManager.Instance.scene1 = false;
		GameManager.Instance.scene2 = true;
		Application.LoadLevel (1);
	}
	void Update () {	
	
	}

}
