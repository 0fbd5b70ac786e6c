/*
 * Lets a sprite be dragged with the mouse and checks whether it has been dropped on a target area,
 * with different behaviour for each scene index (2 to 6) and each object name. OnMouseDown stores
 * the cursor offset, raises the sprite's draw order, starts press effects and hands the scene
 * controller a point inside this tool's target rectangle. OnMouseDrag moves the object with the
 * cursor and tests its world position against a rectangle chosen by name. Inside that rectangle, a
 * task either completes at once or fades a sprite's alpha by 0.008 for each qualifying frame until
 * it reaches 0 or 1. When a task completes, this component and its collider are destroyed and the
 * scene controller's method for that task is called. OnMouseUp returns the object to the local
 * position saved in Start and undoes the press effects, and each handler ends by raising its
 * matching event.
 */
using UnityEngine;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects that have a collider. Every
/// completion branch below destroys this BoxCollider along with the component, so the object stops
/// receiving clicks from then on.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	
	/// <summary>
	/// Each of these three events is raised at the very end of its mouse handler, after all the
	/// scene-specific work has run. A subscriber therefore sees the object's position, draw order
	/// and effects as they are after this frame's changes.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	/// <summary>
	/// This is never assigned, so its z stays 0 and every ScreenToWorldPoint call
	/// below gets a depth of 0.
	/// </summary>
	private Vector3 screenPoint;
	
	/// <summary>
	/// Difference between the object's world position and the cursor's world point, captured on
	/// press and added back on every drag frame.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Local position recorded in Start. Every OnMouseUp branch snaps the object back here, so a
	/// release that does not complete a task returns the tool to where it began.
	/// </summary>
	public Vector3 pos;
	/// <summary>
	/// Local position recorded when flag1 is 0. It is compared on later drag frames to detect that
	/// the object has moved.
	/// </summary>
	public Vector3 Cpos;
	/// <summary>
	/// 0 means Cpos must be captured on the next drag frame; 1 means Cpos holds a captured position
	/// that later frames compare against.
	/// </summary>
	public int flag1;
	/// <summary>
	/// Gates the Reti and Soap progress steps: they run only while this is 0 and set it to 1, and
	/// the movement check in OnMouseDrag clears it again.
	/// </summary>
	public int flag2;
	/// <summary>
	/// Counts Soap progress steps; only its parity is read, to spawn a bubble on every second step.
	/// </summary>
	public int flagb;
	/// <summary>
	/// Bubble counter, incremented inside a Debug.Log argument and then used to build each new
	/// bubble's name.
	/// </summary>
	private int co;



	// Use this for initialization
	void Start ()
	{
		// Captured only once, so if anything moves the object after Start, releases will still
		// return it to this first position.
		pos = transform.localPosition;

	}
	
	void OnMouseDown ()
	{
		// Example: object at world (1, 2) with the cursor mapping to (0.5, 1.5) gives an offset of
		// (0.5, 0.5). During the drag the object sits at cursor + (0.5, 0.5), so the point that
		// was grabbed stays under the pointer instead of the sprite jumping to the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		
		
		// Branches are chosen by the loaded scene's build index and then by the exact object name.
		// Renaming an object in the scene silently drops it out of every branch.
		if(Application.loadedLevel==2){
			
			// The tool is drawn at order 50 and the fire at 51, so the fire appears above the
			// tool. The fire is set to 0.9 scale and tweened to 1 over 0.1 s on a loop, which
			// keeps it pulsing until OnMouseUp stops the tween.
			if(transform.name=="Welding"){
				gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
				GameObject.Find("WeldingFire").GetComponent<tk2dSprite>().SortingOrder=51;
				GameObject.Find("WeldingFire").transform.localScale=new Vector3(0.9F,0.9F,0);
				iTween.ScaleTo(GameObject.Find("WeldingFire"),iTween.Hash("x",1F,"y",1F,"time",0.1F,"easetype", iTween.EaseType.easeInOutQuad,"looptype", iTween.LoopType.loop));
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1) ;
				GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1) ;
				GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color=new Color(1,1,1,1) ;
			}
			
			if(transform.name=="Towel"){
				// The point (-0.36, -2.18) lies inside the towel's target rectangle tested in
				// OnMouseDrag (x -0.81 to 0.08, y -2.96 to -2.13).
				GameObject.Find("Level2").GetComponent<Level2>().downArrow(-0.3597870F,-2.175190F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
				
			}
			// The GameManager flags hammer1 to hammer4 choose which of four target spots is
			// active. Each block's point lies inside its matching rectangle in OnMouseDrag; for
			// example (-0.95, -1.34) falls within x -1.786 to -0.112 and y -2.351 to -1.216. If
			// more than one flag is true, every matching block runs, in order.
			if(transform.name=="Hammer"&& GameManager.Instance.hammer1){
				GameObject.Find("Level2").GetComponent<Level2>().downArrow(-0.9512725F,-1.341554F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
				
			}
			if(transform.name=="Hammer" && GameManager.Instance.hammer2){
				GameObject.Find("Level2").GetComponent<Level2>().downArrow(0.641F,-1.297F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
				
			}
			
			if(transform.name=="Hammer" && GameManager.Instance.hammer3){
				GameObject.Find("Level2").GetComponent<Level2>().downArrow(1.66F,-1.44F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
				
			}
			if(transform.name=="Hammer" && GameManager.Instance.hammer4){
				GameObject.Find("Level2").GetComponent<Level2>().downArrow(-1.757302F,-0.724335F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
				
			}
		}
		
		// In scene 3, held tools are drawn at order 70 and go back to order 35 on release.
		if(Application.loadedLevel==3){
			
			if(transform.name=="CrewOpen"){
				// (-1.13, -1.29) lies just inside the CrewOpen rectangle, whose top edge is at y
				// -1.287.
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(-1.134524F,-1.294194F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				
			}
			if(transform.name=="Picker"){
				// Picker, Reti, Droper and Chiper all pass (0.47, 0.27), which lies inside the
				// rectangle they share in OnMouseDrag (x -0.193 to 1.15, y -1.008 to 0.46).
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(0.47F,0.2700390F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				
			}
			if(transform.name=="Reti"){
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(0.47F,0.270039F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				
			}
			
			if(transform.name=="Droper"){
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(0.47F,0.270039F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				// The two drops are drawn at 72, above the dropper's 70, so they stay visible
				// while it is held.
				GameObject.Find("Drop1").GetComponent<tk2dSprite>().SortingOrder=72;
				GameObject.Find("Drop2").GetComponent<tk2dSprite>().SortingOrder=72;
			}
			if(transform.name=="Chiper"){
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(0.47F,0.270039F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				
			}
			
			if(transform.name=="Tyre2"){
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(-1.167218F,-1.151808F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				
			}
		}
		
		// All four scene-4 tools pass the same point (0.31, -1.21), which lies inside the Brush
		// and Cleaner rectangle.
		if(Application.loadedLevel==4){
			
			if(transform.name=="Brush"){
				GameObject.Find("Level4").GetComponent<Level4>().downArrow(0.31F,-1.21F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				gameObject.GetComponent<tk2dSpriteAnimator>().Play();
			}
			
			if(transform.name=="Soap"){
				// The sound and the bubble particles started here are stopped again in OnMouseUp
				// or when the soap task completes.
				gameObject.GetComponent<AudioSource>().Play();
				GameObject.Find("BubbleParticle").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Level4").GetComponent<Level4>().downArrow(0.31F,-1.21F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				
			}
			if(transform.name=="WaterGun"){
				gameObject.GetComponent<AudioSource>().Play();
				GameObject.Find("Level4").GetComponent<Level4>().downArrow(0.31F,-1.21F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				gameObject.GetComponent<tk2dSpriteAnimator>().Play();
			}
			if(transform.name=="Cleaner"){
				gameObject.GetComponent<AudioSource>().Play();
				GameObject.Find("Level4").GetComponent<Level4>().downArrow(0.31F,-1.21F);
				GameObject.Find("ShineParticle").GetComponent<ParticleSystem>().Play();
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
			}
		}
		
		// Each paint item has its ScaleBtnEffect removed, its tweens stopped and its scale reset
		// to 1, so it does not pulse while held. OnMouseUp adds a new ScaleBtnEffect back.
		if(Application.loadedLevel==5){
			if(transform.name=="Paint1"){
				// The color particles use sorting order 80 while held and drop back to 60 on
				// release.
				GameObject.Find("Color1Particle").GetComponent<Renderer>().sortingOrder=80;
				GameObject.Find("Color1Particle").GetComponent<ParticleSystem>().Play();
				Destroy(gameObject.GetComponent<ScaleBtnEffect>());
				iTween.Stop(gameObject);
				gameObject.transform.localScale=new Vector3(1F,1F,1F);
				// Each paint's point lies inside its rectangle in OnMouseDrag; for example (2.38,
				// -0.62) falls within Paint1's x 1.42 to 3.49 and y -1.94 to -0.57.
				GameObject.Find("Paint").GetComponent<Paint>().downArrow(2.38F,-0.62F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				
			}
			if(transform.name=="Paint2"){
				GameObject.Find("Color2Particle").GetComponent<Renderer>().sortingOrder=80;
				GameObject.Find("Color2Particle").GetComponent<ParticleSystem>().Play();
				Destroy(gameObject.GetComponent<ScaleBtnEffect>());
				iTween.Stop(gameObject);
				gameObject.transform.localScale=new Vector3(1F,1F,1F);
				GameObject.Find("Paint").GetComponent<Paint>().downArrow(0.92F,-0.62F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				
			}
			
			if(transform.name=="Paint3"){
				GameObject.Find("Color3Particle").GetComponent<Renderer>().sortingOrder=80;
				GameObject.Find("Color3Particle").GetComponent<ParticleSystem>().Play();
				Destroy(gameObject.GetComponent<ScaleBtnEffect>());
				iTween.Stop(gameObject);
				gameObject.transform.localScale=new Vector3(1F,1F,1F);
				GameObject.Find("Paint").GetComponent<Paint>().downArrow(-0.42F,-0.62F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				
			}
		}
		// Scene index 6 drives the object named Level1 and its Level1 component, not a Level6 one.
		if(Application.loadedLevel==6){
			
			if(transform.name=="Blower"){
				gameObject.GetComponent<tk2dSpriteAnimator>().Play();
				gameObject.GetComponent<AudioSource>().Play();
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-0.2984335F,0.6947620F);
			}
			
			if(transform.name=="Welding"){
				
				Debug.Log("ASD");
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				// The fire is drawn at 71, one above the tool's 70, matching the layering used in
				// scene 2.
				GameObject.Find("WeldingFire").GetComponent<tk2dSprite>().SortingOrder=71;
				GameObject.Find("WeldingFire").transform.localScale=new Vector3(0.9F,0.9F,0);
				iTween.ScaleTo(GameObject.Find("WeldingFire"),iTween.Hash("x",1F,"y",1F,"time",0.1F,"easetype", iTween.EaseType.easeInOutQuad,"looptype", iTween.LoopType.loop));
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-0.2250523F,-0.1990000F);
				
			}
			
			if(transform.name=="Hammer"){
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(0.83F,-0.8017393F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				
			}
			
			if(transform.name=="ScrewMachine"){
				gameObject.GetComponent<AudioSource>().Play();
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-1.371292F,-0.5471714F);
				// ScrewMachine and both bottles are held at order 75 rather than 70. The Lid at 76
				// stays above the oil bottle.
				gameObject.GetComponent<tk2dSprite>().SortingOrder=75;
				
			}
			
			if(transform.name=="OilBottle"){
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(1.272821F,1.542054F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=75;
				GameObject.Find("Lid").GetComponent<tk2dSprite>().SortingOrder=76;
				
			}
			if(transform.name=="WaterBottle"){
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-1.552F,-1.153F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=75;
				
			}
			
			if(transform.name=="Connector1"){
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-1.522746F,0.4414930F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				// Each wire is drawn one step below its connector, so the connector covers the
				// wire end while it is carried.
				GameObject.Find("Wire1").GetComponent<tk2dSprite>().SortingOrder=69;
				
			}
			if(transform.name=="Connector2"){
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-2.166324F,1.479993F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=70;
				GameObject.Find("Wire2").GetComponent<tk2dSprite>().SortingOrder=69;
				
			}
		}
		
		// The null check skips the call when nothing has subscribed.
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}
	void OnMouseDrag ()
	{
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// The same offset from OnMouseDown is added here, so the grab point tracks the cursor; z
		// is flattened to 0 when the position is written.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		
		
		// The WaterGun cannot go below world y -1.57459. On a frame where the target y is at or
		// under that floor, neither x nor y is updated, so the gun stays where it was.
		if(transform.name=="WaterGun"){
			
			Debug.Log(curPosition.y);
			if(curPosition.y>-1.57459f){
				gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
			}
		}else{
			
			
			gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
		}
		
		
		// Movement gate. Frame A with flag1 0 stores Cpos and sets flag1 to 1. Frame B compares
		// against that Cpos: if the object moved, both flags reset, which lets one Reti or Soap
		// step run, and frame C captures a new Cpos. Holding the mouse still never clears flag2,
		// so those tasks only progress while the pointer moves.
		if(flag1==0){
			Cpos=transform.localPosition;
			flag1=1;
		}
		if(Cpos!=transform.localPosition){
			flag1=0;
			flag2=0;
		}
		
		
		if(Application.loadedLevel==2){
			
			if(transform.name=="Towel"){
				// Every target test uses strict inequalities on the world position, so a position
				// exactly on an edge does not count as inside.
				if(gameObject.transform.position.x>-0.81F && gameObject.transform.position.y>-2.96F && gameObject.transform.position.x<0.08F && gameObject.transform.position.y<-2.13F){
					// The towel is not gated by flag2, so it fades the Oil sprite by 0.008 on
					// every drag frame inside the rectangle, even when the pointer is still. Going
					// from alpha 1 to 0 takes roughly 125 such frames.
					if(GameObject.Find("Oil").GetComponent<tk2dSprite>().color.a>0){
						Debug.Log("a**************");
						// A new Color is built with RGB forced to 1, so any tint on the sprite is
						// replaced by white as it fades.
						GameObject.Find("Oil").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("Oil").GetComponent<tk2dSprite>().color.a-0.008F);
						
						
					}else{
						GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
						Debug.Log("a");
						
						// Completion: hide the arrow, play the task effect and sound, disable
						// further dragging, then hand control to the scene controller.
						GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
						GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
						// Destroy takes effect at the end of the frame, so the rest of this
						// OnMouseDrag call still runs, including the later name checks and
						// ActionMoveEvent. After that the object receives no more mouse callbacks.
						Destroy(gameObject.GetComponent<Drag>());
						Destroy(gameObject.GetComponent<BoxCollider>());
						GameObject.Find("Level2").GetComponent<Level2>().towelBM();
						
					}
				}
				
			}
			
			// Rectangle for the first hammer spot. It counts only while hammer1 is set, so the
			// same object can complete four different targets in turn.
			if(transform.name=="Hammer"){
				if(gameObject.transform.position.x>-1.786F && gameObject.transform.position.y>-2.351F && gameObject.transform.position.x<-0.112F && gameObject.transform.position.y<-1.216F && GameManager.Instance.hammer1){
					
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					Debug.Log("a");
					
					Destroy(gameObject.GetComponent<Drag>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					// Snaps the hammer to a fixed local position for the strike, even though the
					// rectangle test above used its world position.
					gameObject.transform.localPosition=new Vector3(-1.654F,-1.978019F,0F);
					GameObject.Find("Level2").GetComponent<Level2>().hammer1stRotate();
					// Clearing the flag turns off this block and the hammer1 branches in
					// OnMouseDown and OnMouseUp.
					GameManager.Instance.hammer1=false;
					
				}
				
			}
			// Second hammer spot, x -0.045 to 0.982 and y -2.209 to -1.244, active while hammer2
			// is set.
			if(transform.name=="Hammer"){
				if(gameObject.transform.position.x>-0.045F && gameObject.transform.position.y>-2.209F && gameObject.transform.position.x<0.982F && gameObject.transform.position.y<-1.244F && GameManager.Instance.hammer2){
					
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					Debug.Log("a");
					
					Destroy(gameObject.GetComponent<Drag>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					gameObject.transform.localPosition=new Vector3(0.02316665F,-1.905643F,0F);
					GameObject.Find("Level2").GetComponent<Level2>().hammer2ndRotate();
					GameManager.Instance.hammer2=false;
					
				}
				
			}
			// Third hammer spot, x 1.237 to 2.23 and y -2.209 to -1.314, active while hammer3 is
			// set.
			if(transform.name=="Hammer"){
				if(gameObject.transform.position.x>1.237F && gameObject.transform.position.y>-2.209F && gameObject.transform.position.x<2.23F && gameObject.transform.position.y<-1.314F && GameManager.Instance.hammer3){
					
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					Debug.Log("a");
					
					Destroy(gameObject.GetComponent<Drag>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					gameObject.transform.localPosition=new Vector3(1.134328F,-2.056656F,0F);
					GameObject.Find("Level2").GetComponent<Level2>().hammer3rdRotate();
					GameManager.Instance.hammer3=false;
					
				}
				
			}
			// Fourth hammer spot, x -2.29 to -0.85 and y -1.61 to -0.09, active while hammer4 is
			// set.
			if(transform.name=="Hammer"){
				if(gameObject.transform.position.x>-2.29F && gameObject.transform.position.y>-1.61F && gameObject.transform.position.x<-0.85F && gameObject.transform.position.y<-0.09F && GameManager.Instance.hammer4){
					
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					Debug.Log("a");
					
					Destroy(gameObject.GetComponent<Drag>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					gameObject.transform.localPosition=new Vector3(-2.323415F,-1.292696F,0F);
					GameObject.Find("Level2").GetComponent<Level2>().hammer4thRotate();
					GameManager.Instance.hammer4=false;
					
				}
				
			}
		}
		
		if(Application.loadedLevel==3){
			
			if(transform.name=="CrewOpen"){
				// CrewOpen completes the moment it enters the rectangle; there is no gradual fade.
				if(gameObject.transform.position.x>-1.671F && gameObject.transform.position.y>-2.215F && gameObject.transform.position.x<-0.525F && gameObject.transform.position.y<-1.287F){
					
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					Debug.Log("a");
					
					Destroy(gameObject.GetComponent<Drag>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					gameObject.transform.localPosition=new Vector3(-1.184869F,-1.765556F,0F);
					GameObject.Find("Level3").GetComponent<Level3>().machinW();
					
				}
				
			}
			
			if(transform.name=="Picker"){
				if(gameObject.transform.position.x>-0.193F && gameObject.transform.position.y>-1.008F && gameObject.transform.position.x<1.15F && gameObject.transform.position.y<0.46F){
					
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					Debug.Log("a");
					
					Destroy(gameObject.GetComponent<Drag>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					gameObject.transform.localPosition=new Vector3(0.4599023F,-0.2781644F,0F);
					GameObject.Find("Level3").GetComponent<Level3>().pickerPick();
					
				}
				
			}
			if(transform.name=="Reti"){
				// Reti uses the shared scene-3 rectangle and, unlike the others, is gated by
				// flag2. It makes one 0.008 alpha step per qualifying moved frame, so fading the
				// Clean sprite from 0 to 1 needs roughly 125 such frames.
				if(gameObject.transform.position.x>-0.193F && gameObject.transform.position.y>-1.008F && gameObject.transform.position.x<1.15F && gameObject.transform.position.y<0.46F && flag2==0){
					flag2=1;
					Debug.Log("a");
					
					// This fades in instead of out, because it tests alpha below 1 and adds to it.
					if(GameObject.Find("Clean").GetComponent<tk2dSprite>().color.a<1){
						Debug.Log("a**************");
						GameObject.Find("Clean").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("Clean").GetComponent<tk2dSprite>().color.a+0.008F);
						
						
					}else{
						GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
						GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
						GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
						Debug.Log("a");
						Destroy(gameObject.GetComponent<Drag>());
						Destroy(gameObject.GetComponent<BoxCollider>());
						GameObject.Find("Level3").GetComponent<Level3>().retiBM();
						
					}
				}
				
			}
			
			
			if(transform.name=="Droper"){
				// Droper completes as soon as it enters the shared rectangle; the flag2 assignment
				// here is not part of its entry test.
				if(gameObject.transform.position.x>-0.193F && gameObject.transform.position.y>-1.008F && gameObject.transform.position.x<1.15F && gameObject.transform.position.y<0.46F ){
					flag2=1;
					Debug.Log("a");
					
					
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					
					Debug.Log("a");
					
					Destroy(gameObject.GetComponent<Drag>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					gameObject.transform.localPosition=new Vector3(0.3092992F,0.6074876F,0F);
					
					GameObject.Find("Level3").GetComponent<Level3>().droperW();
				}
				
			}
			if(transform.name=="Chiper"){
				if(gameObject.transform.position.x>-0.193F && gameObject.transform.position.y>-1.008F && gameObject.transform.position.x<1.15F && gameObject.transform.position.y<0.46F ){
					flag2=1;
					Debug.Log("a");
					
					
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					
					Debug.Log("a");
					
					// On completion the chipper is drawn at order 27, back among the scene's lower
					// layers.
					gameObject.GetComponent<tk2dSprite>().SortingOrder=27;
					Destroy(gameObject.GetComponent<Drag>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
					GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
					gameObject.transform.localPosition=new Vector3(0.4015505F,-0.2601479F,0F);
					GameObject.Find("Level3").GetComponent<Level3>().pumpS();
				}
				
			}
			
			if(transform.name=="Tyre2"){
				// Tyre2 has its own rectangle. On completion the tyre is drawn at 20 with the
				// Patch at 21, so the patch sits on top.
				if(gameObject.transform.position.x>-1.85F && gameObject.transform.position.y>-2.42F && gameObject.transform.position.x<-0.22F && gameObject.transform.position.y<-0.95F ){
					flag2=1;
					Debug.Log("a");
					
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					gameObject.GetComponent<tk2dSprite>().SortingOrder=20;
					GameObject.Find("Patch").GetComponent<tk2dSprite>().SortingOrder=21;
					Debug.Log("a");
					
					
					Destroy(gameObject.GetComponent<Drag>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					gameObject.transform.localPosition=new Vector3(-1.169925F,-1.778074F,0F);
					GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
					GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
					
					GameObject.Find("Level3").GetComponent<Level3>().jesAL();
				}
				
			}
		}
		
		if(Application.loadedLevel==4){
			if(transform.name=="Brush"){
				// Brush and Cleaner share this rectangle. The dust particles play on every frame
				// inside it and stop on completion or release.
				if(gameObject.transform.position.x>-2.34F && gameObject.transform.position.y>-2.71F  && gameObject.transform.position.x<2.64F && gameObject.transform.position.y<0.41F){
					GameObject.Find("DustParticle").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					Debug.Log("a");
					
					// The Dust2 fade is not gated by flag2, so it progresses on every frame
					// inside, about 125 frames from alpha 1 to 0.
					if(GameObject.Find("Dust2").GetComponent<tk2dSprite>().color.a>0){
						Debug.Log("a**************");
						GameObject.Find("Dust2").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("Dust2").GetComponent<tk2dSprite>().color.a-0.008F);
						
						
					}else{
						GameObject.Find("DustParticle").GetComponent<ParticleSystem>().Stop();
						gameObject.GetComponent<tk2dSpriteAnimator>().Stop();
						Debug.Log("a");
						GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
						GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
						Destroy(gameObject.GetComponent<Drag>());
						Destroy(gameObject.GetComponent<BoxCollider>());
						GameObject.Find("Level4").GetComponent<Level4>().brushBM();
						
					}
				}
				
			}
			
			
			if(transform.name=="Soap"){
				
				// Two rectangles are joined with OR, and each side also requires flag2 to be 0, so
				// one Soap step runs per moved frame.
				if((gameObject.transform.position.x>-2.18F && gameObject.transform.position.y>-2.54F  && gameObject.transform.position.x<2.34F && gameObject.transform.position.y<-0.97F && flag2==0)|| (gameObject.transform.position.x>-0.48F && gameObject.transform.position.y>-2.30F  && gameObject.transform.position.x<1.28F && gameObject.transform.position.y<0.030F && flag2==0)){
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					flag2=1;
					Debug.Log("a");
					
					// co is incremented inside this log string, and this is the only place it
					// changes. Removing the line would leave every bubble with the same name.
					Debug.Log("A"+co++);
					flag2=1;
					
					// The parity check spawns a bubble on every second step; with about 125 steps
					// that makes roughly 63 bubbles.
					if(flagb%2==0){	
						// Copies the scene's Bubble object at the soap's current cursor position.
						// The copy is renamed, moved under RemBubbles and given an ArrowEffect,
						// and WaterGun later fades everything under RemBubbles.
						GameObject bubble=Instantiate(GameObject.Find("Bubble"),new Vector3(curPosition.x,curPosition.y,0),Quaternion.identity) as GameObject;
						bubble.name="BBL"+co;
						GameObject.Find("BBL"+co).transform.parent=GameObject.Find("RemBubbles").transform;
						GameObject.Find("BBL"+co).AddComponent<ArrowEffect>();
					}					
					
					flagb++;
					
					// Dust3 fades by 0.008 per Soap step; once it reaches zero or below, the soap
					// task completes.
					if(GameObject.Find("Dust3").GetComponent<tk2dSprite>().color.a>0){
						Debug.Log("Remove");
						GameObject.Find("Dust3").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("Dust3").GetComponent<tk2dSprite>().color.a-0.008F);
						
						
					}else{
						gameObject.GetComponent<AudioSource>().Stop();
						GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
						GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
						GameObject.Find("BubbleParticle").GetComponent<ParticleSystem>().Stop();
						// These look up the object named Soap instead of using gameObject; in this
						// branch that name is also this object's own name.
						Destroy(GameObject.Find("Soap").GetComponent<Drag>());
						Destroy(GameObject.Find("Soap").GetComponent<BoxCollider>());
						GameObject.Find("Level4").GetComponent<Level4>().soapBM();
						
					}
					
					
					
				}
				
				
				
			}
			
			if(transform.name=="WaterGun"){
				
				// WaterGun uses the same two rectangles as Soap but with no flag2 gate, so it
				// progresses on every frame inside, even when the pointer is still.
				if((gameObject.transform.position.x>-2.18F && gameObject.transform.position.y>-2.54F  && gameObject.transform.position.x<2.34F && gameObject.transform.position.y<-0.97F )|| (gameObject.transform.position.x>-0.48F && gameObject.transform.position.y>-2.30F  && gameObject.transform.position.x<1.28F && gameObject.transform.position.y<0.030F  )){
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
					
					Debug.Log("a");
					// Each frame, every child of RemBubbles loses 0.008 alpha, so the bubbles
					// spawned by Soap fade together with Dust4.
					for(int j=0;j<GameObject.Find("RemBubbles").transform.childCount;j++)					
						GameObject.Find("RemBubbles").transform.GetChild(j).GetComponent<tk2dSprite>().color=new Color (1,1,1,GameObject.Find("RemBubbles").transform.GetChild(j).GetComponent<tk2dSprite>().color.a-0.008f);
					if(GameObject.Find("Dust4").GetComponent<tk2dSprite>().color.a>0){
						Debug.Log("Remove");
						GameObject.Find("Dust4").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("Dust4").GetComponent<tk2dSprite>().color.a-0.008F);
						
						
					}else{
						Debug.Log("Stop");
						gameObject.GetComponent<AudioSource>().Stop();
						GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
						GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
						Destroy(gameObject.GetComponent<Drag>());
						Destroy(gameObject.GetComponent<BoxCollider>());
						GameObject.Find("Level4").GetComponent<Level4>().gunBM();
						
					}
					
					
					
					
				}
				
				
				
			}
			
			if(transform.name=="Cleaner"){
				// These four nested tests form one rectangle, x -2.34 to 2.64 and y -2.71 to 0.41,
				// the same one Brush uses.
				if(gameObject.transform.position.x>-2.34F  ){
					if(gameObject.transform.position.y>-2.71F){
						if(gameObject.transform.position.x<2.64F){
							if( gameObject.transform.position.y<0.41F){
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
								Debug.Log("a");
								
								// Dust1 fades by 0.008 per frame inside the rectangle. On
								// completion the sound and shine particles stop as well.
								if(GameObject.Find("Dust1").GetComponent<tk2dSprite>().color.a>0){
									Debug.Log("a**************");
									GameObject.Find("Dust1").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("Dust1").GetComponent<tk2dSprite>().color.a-0.008F);
									
									
								}else{
									Debug.Log("a");
									gameObject.GetComponent<AudioSource>().Stop();
									GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
									GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
									GameObject.Find("ShineParticle").GetComponent<ParticleSystem>().Stop();
									Destroy(gameObject.GetComponent<Drag>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									GameObject.Find("Level4").GetComponent<Level4>().cleanerBM();
									
								}
							}
							
							
						}
						
						
						
					}
					
				}
				
				
				
			}
		}
		if(Application.loadedLevel==5){
			if(transform.name=="Paint3"){
				// Paint3's rectangle is x -1.65 to 0.62 and y -2.17 to -0.58. While inside it, BP
				// fades in by 0.008 per frame until its alpha reaches 1.
				if(gameObject.transform.position.x>-1.65F){
					if(gameObject.transform.position.y>-2.17F){
						if(gameObject.transform.position.x<0.62F){
							if( gameObject.transform.position.y<-0.58F){
								Debug.Log("a");
								
								if(GameObject.Find("BP").GetComponent<tk2dSprite>().color.a<1){
									Debug.Log("a**************");
									GameObject.Find("BP").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("BP").GetComponent<tk2dSprite>().color.a+0.008F);
									
									
								}else{
									// The shared TaskParticle is moved to this paint's spot before
									// it plays, so the effect appears where the paint was applied.
									GameObject.Find("TaskParticle").transform.localPosition=new Vector3(-0.5F,-1.23F,0);
									GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
									GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
									GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
									GameObject.Find("Color3Particle").GetComponent<ParticleSystem>().Stop();
									Debug.Log("a");
									Destroy(gameObject.GetComponent<Drag>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									GameObject.Find("Paint").GetComponent<Paint>().p3B();
									
								}
							}
							
							
						}
						
						
						
					}
					
				}
				
				
				
			}
			if(transform.name=="Paint2"){
				// Paint2's rectangle is x 0.16 to 2.04 and y -2.25 to -0.6, and it fades in MP.
				if(gameObject.transform.position.x>0.16F){
					if(gameObject.transform.position.y>-2.25F){
						if(gameObject.transform.position.x<2.04F){
							if( gameObject.transform.position.y<-0.6F){
								Debug.Log("a");
								
								if(GameObject.Find("MP").GetComponent<tk2dSprite>().color.a<1){
									Debug.Log("a**************");
									GameObject.Find("MP").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("MP").GetComponent<tk2dSprite>().color.a+0.008F);
									
									
								}else{
									// The task effect is placed at x 1.02 for Paint2, compared
									// with -0.5 for Paint3 and 2.42 for Paint1.
									GameObject.Find("TaskParticle").transform.localPosition=new Vector3(1.02F,-1.23F,0);
									GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
									GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
									GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
									GameObject.Find("Color2Particle").GetComponent<ParticleSystem>().Stop();
									Debug.Log("a");
									Destroy(gameObject.GetComponent<Drag>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									GameObject.Find("Paint").GetComponent<Paint>().p2B();
									
								}
							}
							
							
						}
						
						
						
					}
					
				}
				
				
				
			}
			if(transform.name=="Paint1"){
				// Paint1's rectangle is x 1.42 to 3.49 and y -1.94 to -0.57, and it fades in FP.
				if(gameObject.transform.position.x>1.42F){
					if(gameObject.transform.position.y>-1.94F){
						if(gameObject.transform.position.x<3.49F){
							if( gameObject.transform.position.y<-0.57F){
								Debug.Log("a");
								
								if(GameObject.Find("FP").GetComponent<tk2dSprite>().color.a<1){
									Debug.Log("a**************");
									GameObject.Find("FP").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("FP").GetComponent<tk2dSprite>().color.a+0.008F);
									
									
								}else{
									GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
									GameObject.Find("Color1Particle").GetComponent<ParticleSystem>().Stop();
									Debug.Log("a");
									GameObject.Find("TaskParticle").transform.localPosition=new Vector3(2.42F,-1.23F,0);
									GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
									GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
									Destroy(gameObject.GetComponent<Drag>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									GameObject.Find("Paint").GetComponent<Paint>().p1B();
									
								}
							}
							
							
						}
						
						
						
					}
					
				}
				
				
				
			}
			
		}
		
		
		
		if(Application.loadedLevel==6){
			if(transform.name=="Blower"){
				// Blower rectangle, x -1.78 to 1.56 and y -1.95 to 0.64. The dust particles play
				// on every frame inside, while Dust fades out by 0.008 per frame.
				if(gameObject.transform.position.x>-1.78F){
					if(gameObject.transform.position.y>-1.95F){
						if(gameObject.transform.position.x<1.56F){
							if( gameObject.transform.position.y<0.64F){
								GameObject.Find("DustParticle").GetComponent<ParticleSystem>().Play();
								Debug.Log("a");
								if(GameObject.Find("Dust").GetComponent<tk2dSprite>().color.a>0){
									Debug.Log("a**************");
									GameObject.Find("Dust").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("Dust").GetComponent<tk2dSprite>().color.a-0.008F);
									
									
								}else{
									GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
									GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
									GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
									GameObject.Find("DustParticle").GetComponent<ParticleSystem>().Stop();
									gameObject.GetComponent<tk2dSpriteAnimator>().Stop();
									gameObject.GetComponent<AudioSource>().Stop();
									// Switches the sprite back to the blower0 frame after stopping
									// the animator, the same frame OnMouseUp sets on release.
									gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("blower0"));
									Debug.Log("a");
									Destroy(gameObject.GetComponent<Drag>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									GameObject.Find("Level1").GetComponent<Level1>().blowerBM();
									
									
								}
							}
							
							
						}
						
						
						
					}
					
				}
			}
			if(transform.name=="Hammer"){
				// Scene 6 has a single hammer target, with no GameManager flags, covering x -0.45
				// to 2.06 and y -2.05 to 0.37.
				if(gameObject.transform.position.x>-0.45F){
					if(gameObject.transform.position.y>-2.05F){
						if(gameObject.transform.position.x<2.06F){
							if( gameObject.transform.position.y<0.37F){
								
								Debug.Log("a");
								
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
								Destroy(gameObject.GetComponent<Drag>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								gameObject.transform.localPosition=new Vector3(0.2861379F,-1.386936F,0);
								GameObject.Find("Level1").GetComponent<Level1>().hammerRotate();
								
							}
							
							
						}
						
						
						
					}
					
				}
			}
			
			if(transform.name=="ScrewMachine"){
				// ScrewMachine rectangle, x -2.10 to 0.08 and y -1.65 to -0.04. It completes on
				// entry and snaps to a fixed local spot.
				if(gameObject.transform.position.x>-2.10F){
					if(gameObject.transform.position.y>-1.65F){
						if(gameObject.transform.position.x<0.08F){
							if( gameObject.transform.position.y<-0.04F){
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
								Debug.Log("a");
								
								Destroy(gameObject.GetComponent<Drag>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								gameObject.transform.localPosition=new Vector3(-1.358316F,-0.9975748F,0);
								GameObject.Find("Level1").GetComponent<Level1>().machineW();
								
							}
							
							
						}
						
						
						
					}
					
				}
			}
			if(transform.name=="OilBottle"){
				// OilBottle rectangle, x 0.27 to 2.5 and y 0.25 to 1.96.
				if(gameObject.transform.position.x>0.27F){
					if(gameObject.transform.position.y>0.25F){
						if(gameObject.transform.position.x<2.5F){
							if( gameObject.transform.position.y<1.96F){
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
								Debug.Log("a");
								Destroy(gameObject.GetComponent<Drag>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								gameObject.transform.localPosition=new Vector3(0.5062379F,1.131113F,0);
								GameObject.Find("Level1").GetComponent<Level1>().bottleS();
								
							}
							
							
						}
						
						
						
					}
					
				}
			}
			
			if(transform.name=="WaterBottle"){
				// WaterBottle rectangle, x -3.28 to -0.49 and y -2.78 to -0.47.
				if(gameObject.transform.position.x>-3.28F){
					if(gameObject.transform.position.y>-2.78F){
						if(gameObject.transform.position.x<-0.49F){
							if( gameObject.transform.position.y<-0.47F){
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
								Debug.Log("a");
								
								Destroy(gameObject.GetComponent<Drag>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								gameObject.transform.localPosition=new Vector3(-2.414865F,-1.490275F,0);
								GameObject.Find("Level1").GetComponent<Level1>().bottlewaterS();
								
							}
							
							
						}
						
						
						
					}
					
				}
			}
			
			if(transform.name=="Connector1"){
				// Connector1 rectangle, x -2.36 to -0.74 and y -0.6 to 0.4.
				if(gameObject.transform.position.x>-2.36F){
					if(gameObject.transform.position.y>-0.6F){
						if(gameObject.transform.position.x<-0.74F){
							if( gameObject.transform.position.y<0.4F){
								Debug.Log("a");
								GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
								GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
								// On completion the connector and wire go to orders 30 and 29, the
								// same resting orders OnMouseUp restores.
								gameObject.GetComponent<tk2dSprite>().SortingOrder=30;
								GameObject.Find("Wire1").GetComponent<tk2dSprite>().SortingOrder=29;
								Destroy(gameObject.GetComponent<Drag>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
								gameObject.transform.localPosition=new Vector3(-1.452223F,-0.0138026F,0F);
								
								GameObject.Find("Level1").GetComponent<Level1>().connetc1S();
								
							}
							
							
						}
						
						
						
					}
					
				}
			}
			if(transform.name=="Connector2"){
				// Connector2 rectangle, x -2.77 to -1.41 and y 0.38 to 1.5.
				if(gameObject.transform.position.x>-2.77F){
					if(gameObject.transform.position.y>0.38F){
						if(gameObject.transform.position.x<-1.41F){
							if( gameObject.transform.position.y<1.5F){
								Debug.Log("a");
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
								GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
								GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
								gameObject.GetComponent<tk2dSprite>().SortingOrder=30;
								GameObject.Find("Wire2").GetComponent<tk2dSprite>().SortingOrder=29;
								Destroy(gameObject.GetComponent<Drag>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								gameObject.transform.localPosition=new Vector3(-2.090255F,1.09442F,0F);
								
								GameObject.Find("Level1").GetComponent<Level1>().connetc2S();
								
							}
							
							
						}
						
						
						
					}
					
				}
			}
		}
		
		
		// Raised on every drag frame, including the frame on which a task completed.
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	
	/// <summary>
	/// Runs when the button is released over the object. Each branch undoes its OnMouseDown effects
	/// and snaps the object back to pos.
	/// </summary>
	void OnMouseUp() 
	{
		// Makes the system cursor visible whenever the mouse is released.
		Cursor.visible=true;
		
		if(Application.loadedLevel==2){
			
			if(transform.name=="Welding"){
				// Releasing the welding tool reverses the arrow swap made on press: the main arrow
				// is shown again and the three others are hidden.
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,1) ;
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
				GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
				GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				GameObject.Find("WeldingFire").GetComponent<tk2dSprite>().SortingOrder=11;
				// Scaling the fire to zero hides it; iTween.Stop below ends the looping pulse
				// started on press.
				GameObject.Find("WeldingFire").transform.localScale=new Vector3(0,0,0);
				GameObject.Find("Spark").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				iTween.Stop(GameObject.Find("WeldingFire"));
				// Returns the object to the local position saved in Start.
				gameObject.transform.localPosition=pos;
				
			}
			if(transform.name=="Towel"){
				// The towel returns to order 10 and the scene controller gets a different point
				// from the one passed on press.
				GameObject.Find("Level2").GetComponent<Level2>().downArrow(-2.550F,0.5F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				gameObject.transform.localPosition=pos;
			}
			// Only the hammer target whose flag is still set is reset here; flags cleared by
			// completed targets skip their blocks.
			if(transform.name=="Hammer" && GameManager.Instance.hammer1){
				GameObject.Find("Level2").GetComponent<Level2>().downArrow(-2.470F,0.8600F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				gameObject.transform.localPosition=pos;
			}
			if(transform.name=="Hammer" && GameManager.Instance.hammer2){
				GameObject.Find("Level2").GetComponent<Level2>().downArrow(-1.560F,-0.8800F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				gameObject.transform.localPosition=pos;
			}
			
			if(transform.name=="Hammer" && GameManager.Instance.hammer3){
				GameObject.Find("Level2").GetComponent<Level2>().downArrow(0.080F,-0.810F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				gameObject.transform.localPosition=pos;
			}
			if(transform.name=="Hammer" && GameManager.Instance.hammer4){
				GameObject.Find("Level2").GetComponent<Level2>().downArrow(1.18F,-0.96F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				gameObject.transform.localPosition=pos;
			}
		}
		if(Application.loadedLevel==3){
			
			if(transform.name=="CrewOpen"){
				// Scene-3 tools go back to draw order 35 on release.
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(-2.8F,0.730F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=35;
				gameObject.transform.localPosition=pos;
				
			}
			if(transform.name=="Picker"){
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(-3.3032620F,1.1210920F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=35;
				gameObject.transform.localPosition=pos;
			}
			if(transform.name=="Reti"){
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(-3.4737640F,1.4211790F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=35;
				gameObject.transform.localPosition=pos;
			}
			
			if(transform.name=="Droper"){
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(-4.1024880F,1.6791580F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=35;
				// The drops go back to 36, keeping them one step above the dropper's 35.
				GameObject.Find("Drop1").GetComponent<tk2dSprite>().SortingOrder=36;
				GameObject.Find("Drop2").GetComponent<tk2dSprite>().SortingOrder=36;
				gameObject.transform.localPosition=pos;
			}
			if(transform.name=="Chiper"){
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(-3.6868910F,1.3199730F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=35;
				gameObject.transform.localPosition=pos;
				
			}
			
			if(transform.name=="Tyre2"){
				GameObject.Find("Level3").GetComponent<Level3>().downArrow(-2.960F,-1.599F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=35;
				gameObject.transform.localPosition=pos;
				
			}
		}
		if(Application.loadedLevel==4){
			
			if(transform.name=="Brush"){
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				GameObject.Find("Level4").GetComponent<Level4>().downArrow(-3.7F,1.42F);
				// Stops the dust particles and the brush animation that the drag started.
				GameObject.Find("DustParticle").GetComponent<ParticleSystem>().Stop();
				gameObject.GetComponent<tk2dSpriteAnimator>().Stop();
				gameObject.transform.localPosition=pos;
			}
			
			if(transform.name=="Soap"){
				gameObject.GetComponent<AudioSource>().Stop();
				GameObject.Find("Level4").GetComponent<Level4>().downArrow(-3.7F,1.56F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				GameObject.Find("BubbleParticle").GetComponent<ParticleSystem>().Stop();
				gameObject.transform.localPosition=pos;
				
			}
			if(transform.name=="WaterGun"){
				gameObject.GetComponent<AudioSource>().Stop();
				GameObject.Find("Level4").GetComponent<Level4>().downArrow(-4.0700F,1.221274F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				gameObject.GetComponent<tk2dSpriteAnimator>().Stop();
				// After the animator stops, the sprite is set back to the water gun3 frame.
				gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("water gun3"));
				gameObject.transform.localPosition=pos;
				
			}
			if(transform.name=="Cleaner"){
				gameObject.GetComponent<AudioSource>().Stop();
				GameObject.Find("Level4").GetComponent<Level4>().downArrow(-3.9F,0.61F);
				// Stops the shine particles that OnMouseDown started for the cleaner.
				GameObject.Find("ShineParticle").GetComponent<ParticleSystem>().Stop();
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				gameObject.transform.localPosition=pos;
			}
		}
		
		if(Application.loadedLevel==5){
			
			if(transform.name=="Paint1"){
				// The color particles go back to sorting order 60 and stop.
				GameObject.Find("Color1Particle").GetComponent<Renderer>().sortingOrder=60;
				GameObject.Find("Color1Particle").GetComponent<ParticleSystem>().Stop();
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				// Puts back a ScaleBtnEffect like the one destroyed on press.
				gameObject.AddComponent<ScaleBtnEffect>();
				// In scene 5, releasing a paint item hides the arrow instead of passing a new
				// point to the scene controller.
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
				gameObject.transform.localPosition=pos;
				
			}
			if(transform.name=="Paint2"){
				GameObject.Find("Color2Particle").GetComponent<Renderer>().sortingOrder=60;
				GameObject.Find("Color2Particle").GetComponent<ParticleSystem>().Stop();
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				gameObject.AddComponent<ScaleBtnEffect>();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
				gameObject.transform.localPosition=pos;
			}
			
			if(transform.name=="Paint3"){
				GameObject.Find("Color3Particle").GetComponent<Renderer>().sortingOrder=60;
				GameObject.Find("Color3Particle").GetComponent<ParticleSystem>().Stop();
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				gameObject.AddComponent<ScaleBtnEffect>();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0) ;
				gameObject.transform.localPosition=pos;
			}
		}
		
		if(Application.loadedLevel==6){
			if(transform.name=="Blower"){
				gameObject.GetComponent<tk2dSpriteAnimator>().Stop();
				gameObject.GetComponent<AudioSource>().Stop();
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-3.380F,1.420F);
				// Resets the blower to its blower0 frame, the same frame used when its task
				// completes.
				gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("blower0"));
				gameObject.GetComponent<tk2dSprite>().SortingOrder=25;
				gameObject.transform.localPosition=pos;
			}
			if(transform.name=="Welding"){
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-4.13F,1.0600F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=10;
				// In scene 6 the fire goes back to order 25, not the 11 used in scene 2.
				GameObject.Find("WeldingFire").GetComponent<tk2dSprite>().SortingOrder=25;
				GameObject.Find("WeldingFire").transform.localScale=new Vector3(0,0,0);
				GameObject.Find("Spark").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				iTween.Stop(GameObject.Find("WeldingFire"));
				gameObject.transform.localPosition=pos;
				
			}
			
			if(transform.name=="Hammer" ){
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-4.010F,0.8000F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=25;
				gameObject.transform.localPosition=pos;
			}
			
			if(transform.name=="ScrewMachine"){
				gameObject.GetComponent<AudioSource>().Stop();
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-3.735548F,1.066909F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=25;
				gameObject.transform.localPosition=pos;
			}
			
			if(transform.name=="OilBottle"){
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-4.080128F,0.7735937F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=25;
				// The lid stays one order above the oil bottle after release as well.
				GameObject.Find("Lid").GetComponent<tk2dSprite>().SortingOrder=26;
				gameObject.transform.localPosition=pos;
			}
			if(transform.name=="WaterBottle"){
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-4.1200F,1.0400F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=25;
				gameObject.transform.localPosition=pos;
			}
			
			if(transform.name=="Connector1"){
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-4.080128F,0.5420F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=30;
				// The connector and wire are restored to orders 30 and 29.
				GameObject.Find("Wire1").GetComponent<tk2dSprite>().SortingOrder=29;
				gameObject.transform.localPosition=pos;
			}
			if(transform.name=="Connector2"){
				GameObject.Find("Level1").GetComponent<Level1>().downArrow(-4.080128F,0.516F);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=30;
				GameObject.Find("Wire2").GetComponent<tk2dSprite>().SortingOrder=29;
				gameObject.transform.localPosition=pos;
			}
		}
		
		// Raised after every release, whichever object or scene handled it.
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
	
}
