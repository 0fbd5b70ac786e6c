/*
 * Drives a step-by-step tyre-repair sequence. Each step is an iTween tween whose oncomplete
 * callback names the next method on this GameObject, so control passes along a chain of string
 * callbacks rather than through direct calls. The chain pauses at set points: a tk2dButton is
 * enabled, often with ScaleBtnEffect attached, or a Drag component is added, and the code waits
 * for a press or for a call from outside this class. downArrow and leftArrow move the shared
 * "Arrow" hint before each pause. Every scene object except punct is looked up by name with
 * GameObject.Find on each use, so renaming an object or a callback method breaks the chain.
 */
using UnityEngine;
using System.Collections;

public class Level3 : MonoBehaviour {
    /// <summary>
    /// Assigned in the Inspector. Start hides it and puntureTure shows it again.
    /// </summary>
    public GameObject punct;

    /// <summary>
    /// Hides the Arrow, stops any tween on it and removes whichever arrow effect is attached. It
    /// then moves the Arrow to (pX, pY) and adds a fresh DownArrowEffect, so an old tween or effect
    /// cannot keep acting on the new position. Rotation is left untouched, so an angle set by
    /// handleAl or air3Fill carries over to later calls.
    /// </summary>
    public  void downArrow(float pX,float pY){
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
        iTween.Stop(GameObject.Find("Arrow"));
         if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null){
            // Destroy removes the component only at the end of the frame, so the old effect
            // briefly coexists with the one added below.
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
         if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null){
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }
        // Vector2 converts to Vector3 with z = 0, so this also resets the Arrow's depth.
        GameObject.Find("Arrow").transform.position = new Vector2(pX,pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
    }
    /// <summary>
    /// Same steps as downArrow, but attaches LeftArrowEffect. Used for the pump-handle hint in
    /// handleAl, count1st and count2st.
    /// </summary>
    public void leftArrow(float pX,float pY){
         GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
         iTween.Stop(GameObject.Find("Arrow"));
         if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null){
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
         if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null){
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }
         GameObject.Find("Arrow").transform.position = new Vector2(pX,pY);
        GameObject.Find("Arrow").AddComponent<LeftArrowEffect>();
         GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
    }

	/// <summary>
	/// Sets the starting state. The listed buttons are disabled, the four tool buttons and both
	/// drops are collapsed to scale zero until later tweens grow them, and Layer is transparent
	/// until handleAl shows it.
	/// </summary>
	void Start () {
        punct.SetActive(false);
        punct.transform.localPosition =new Vector3(-1.202f,-1.768f,0f);  
        GameObject.Find("Tyre2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Layer").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
        GameObject.Find("Boxs").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("PickerBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("RetiBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("DroperBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("PumpBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Handle2").GetComponent<tk2dButton>().enabled = false;        
        GameObject.Find("PickerBtn").transform.localScale = new Vector3(0f,0f,0f); 
        GameObject.Find("RetiBtn").transform.localScale = new Vector3(0f,0f,0f); 
        GameObject.Find("DroperBtn").transform.localScale = new Vector3(0f,0f,0f); 
        GameObject.Find("PumpBtn").transform.localScale = new Vector3(0f,0f,0f); 
        GameObject.Find("Drop1").transform.localScale = new Vector3(0f,0f,0f); 
        GameObject.Find("Drop2").transform.localScale = new Vector3(0f,0f,0f); 
        // Starts the callback chain.
        StartCoroutine(btnAl());
        TsAdsManager.ShowUnityAd();
    }

  /// <summary>
  /// Waits half a second, then slides CrewOpen in. When the slide ends, iTween sends machD to this
  /// object, because it is the oncompletetarget.
  /// </summary>
  IEnumerator btnAl(){
     yield return new WaitForSeconds(0.5f);
     iTween.MoveTo(GameObject.Find("CrewOpen"),iTween.Hash("x",-3.440224f,"y",0.3860362f ,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","machD","oncompletetarget",gameObject));
  }
  /// <summary>
  /// Points the arrow at CrewOpen and makes it draggable. The next step, machinW, is not called
  /// from this class.
  /// </summary>
  void machD(){        
   downArrow(-2.8f,0.73f);   
   GameObject.Find("CrewOpen").AddComponent<Drag>();    
  }

  /// <summary>
  /// A 1-degree z rotation over 0.01 s, looping in ping-pong, makes CrewOpen jitter until screwF
  /// stops it three seconds later.
  /// </summary>
  public void machinW(){
   GameObject.Find("CrewOpen").GetComponent<AudioSource>().Play();
   iTween.RotateTo(GameObject.Find("CrewOpen"),iTween.Hash("z",1f ,"time",0.01f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
    StartCoroutine(screwF());
  }
   IEnumerator screwF(){
       yield return new WaitForSeconds(3f);
    // Stops the looping rotation, which would otherwise never end.
    iTween.Stop(GameObject.Find("CrewOpen"));
    GameObject.Find("CrewOpen").GetComponent<AudioSource>().Stop();
    iTween.MoveTo(GameObject.Find("CrewOpen"),iTween.Hash("x",-6.674706f,"y",0.7004673f ,"time",1f,"easetype",iTween.EaseType.linear));    
    // Patch is reparented before its local-space move, so the target (-1.173, -2.398) is measured
    // in Level3's space, not its old parent's.
    GameObject.Find("Patch").transform.parent = GameObject.Find("Level3").transform;
     iTween.MoveTo(GameObject.Find("Patch"),iTween.Hash("x",-1.173f,"y",-2.398f ,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","tyreAl","oncompletetarget",gameObject));
     GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
     GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
  }
  /// <summary>
  /// Makes Tyre2 pressable. puntureTure, which is not called from this class, disables it again.
  /// </summary>
  void tyreAl(){
    GameObject.Find("Tyre2").GetComponent<tk2dButton>().enabled = true;
    downArrow(-1.182649f,-1.017208f);
  }
  /// <summary>
  /// Zooms in: Bg2 scales to 1 while punct moves to the world origin. Both tweens take 1 s and end
  /// together, and only the punct tween carries the callback to tolsM.
  /// </summary>
  void puntureTure(){
    punct.SetActive(true);
     // Cream is made opaque here, but the scale-zero line below keeps it invisible until crem1S
     // and crem2S grow it.
     GameObject.Find("Cream").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
     GameObject.Find("Tyre2").GetComponent<tk2dButton>().enabled = false;
      GameObject.Find("Cream").transform.localScale = new Vector3(0f,0f,0f);
     Debug.Log("1");
     GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f); 
    iTween.ScaleTo(GameObject.Find("Bg2"),iTween.Hash("x",1f,"y",1f ,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
    iTween.MoveTo(punct,iTween.Hash("x",0f,"y",0f ,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","tolsM","oncompletetarget",gameObject));
  }
  void tolsM(){
    iTween.MoveTo(GameObject.Find("Tools"),iTween.Hash("x",3.89f,"y",-0.2f ,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","toolBoxAl","oncompletetarget",gameObject));
  }
  /// <summary>
  /// Makes the box pulse and become clickable. boxOpen undoes both.
  /// </summary>
  void toolBoxAl(){
    GameObject.Find("Boxs").AddComponent<ScaleBtnEffect>();
    GameObject.Find("Boxs").GetComponent<tk2dButton>().enabled = true;
  }
  /// <summary>
  /// Each tool-button handler follows the same pattern. It removes ScaleBtnEffect, stops tweens,
  /// restores scale 1 in case a stopped tween left another size, and disables the button so a
  /// second press cannot restart the step.
  /// </summary>
  void boxOpen(){
    Destroy(GameObject.Find("Boxs").GetComponent<ScaleBtnEffect>());   
     iTween.Stop(GameObject.Find("Boxs"));
     GameObject.Find("Boxs").transform.localScale = new Vector3(1f,1f,1f);
      GameObject.Find("Boxs").GetComponent<tk2dButton>().enabled = false; 
    // Swaps to the open-box sprite by name. The name must exist in the sprite's collection.
    GameObject.Find("Boxs").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Boxs").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tool box open"));    
    // The four buttons pop out with delays of 0.1, 0.2, 0.3 and 0.4 s. PumpBtn starts last and
    // ends at 0.4 + 0.5 = 0.9 s. Its callback enables only PickerBtn; retiAL, droperAL and pumpS
    // enable the rest later.
    iTween.ScaleTo(GameObject.Find("PickerBtn"),iTween.Hash("x",1f,"y",1f ,"time",0.5f,"delay",0.1f ,"easetype",iTween.EaseType.easeOutElastic));
    iTween.ScaleTo(GameObject.Find("RetiBtn"),iTween.Hash("x",1f,"y",1f ,"time",0.5f,"delay",0.2f ,"easetype",iTween.EaseType.easeOutElastic));
    iTween.ScaleTo(GameObject.Find("DroperBtn"),iTween.Hash("x",1f,"y",1f ,"time",0.5f,"delay",0.3f ,"easetype",iTween.EaseType.easeOutElastic));
    iTween.ScaleTo(GameObject.Find("PumpBtn"),iTween.Hash("x",1f,"y",1f ,"time",0.5f,"delay",0.4f ,"easetype",iTween.EaseType.easeOutElastic ,"oncomplete" , "pickerAl", "oncompletetarget" , gameObject));
  }
  void pickerAl(){
    GameObject.Find("PickerBtn").AddComponent<ScaleBtnEffect>() ;
     GameObject.Find("PickerBtn").GetComponent<tk2dButton>().enabled = true;
  }
  /// <summary>
  /// Sends Picker to the work spot (-3.81, 0.6074876), which Reti, Droper and Chiper also use.
  /// pickerD then makes Picker draggable.
  /// </summary>
  void pickerBtn(){
    Destroy(GameObject.Find("PickerBtn").GetComponent<ScaleBtnEffect>());
     iTween.Stop(GameObject.Find("PickerBtn"));
     GameObject.Find("PickerBtn").transform.localScale = new Vector3(1f,1f,1f);
     GameObject.Find("PickerBtn").GetComponent<tk2dButton>().enabled = false; 
    iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("x",-3.81f,"y",0.6074876f ,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","pickerD","oncompletetarget",gameObject ));
  }
  void pickerD(){
        downArrow(-3.303262f,1.121092f);   
        GameObject.Find("Picker").AddComponent<Drag>();    
  }
  /// <summary>
  /// Called from outside this class. Pin is reparented under Picker before the move, so Pin travels
  /// with it while its animation plays.
  /// </summary>
  public void pickerPick(){
    GameObject.Find("Picker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Picker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("plass2")); 
    GameObject.Find("Pin").transform.parent = GameObject.Find("Picker").transform;
    GameObject.Find("Pin").GetComponent<tk2dSpriteAnimator>().Play();
    iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("x",0.9031726f,"y",-0.4278781f ,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","pickerB","oncompletetarget",gameObject ));
  }
  void pickerB(){
     GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
     GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
    // Picker leaves to x = -6.06 after a 0.2 s delay. This is the exit point Reti and Droper also
    // use. retiAL then offers the next tool.
    iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("x",-6.06f,"y",0.6074876f ,"time",1f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","retiAL","oncompletetarget",gameObject ));
  }
  void retiAL(){
    GameObject.Find("RetiBtn").AddComponent<ScaleBtnEffect>();
    GameObject.Find("RetiBtn").GetComponent<tk2dButton>().enabled = true;
  }
  void retiBtn(){
    Destroy(GameObject.Find("RetiBtn").GetComponent<ScaleBtnEffect>());
     iTween.Stop(GameObject.Find("RetiBtn"));
     GameObject.Find("RetiBtn").transform.localScale = new Vector3(1f,1f,1f);
     GameObject.Find("RetiBtn").GetComponent<tk2dButton>().enabled = false; 
     iTween.MoveTo(GameObject.Find("Reti"),iTween.Hash("x",-3.81f,"y",0.6074876f ,"time",0.5f,"easetype",iTween.EaseType.linear ,"oncomplete","retiD","oncompletetarget",gameObject));
  }
   void retiD(){
        downArrow(-3.473764f,1.421179f);   
        GameObject.Find("Reti").AddComponent<Drag>();   
  }

  /// <summary>
  /// Called from outside this class once the Reti step is done. Sends Reti out, then offers the
  /// dropper.
  /// </summary>
  public void retiBM(){
     iTween.MoveTo(GameObject.Find("Reti"),iTween.Hash("x",-6.06f,"y",0.6074876f ,"time",1f,"delay",0.2f,"easetype",iTween.EaseType.linear ,"oncomplete","droperAL","oncompletetarget",gameObject));
  }
  void droperAL(){
    GameObject.Find("DroperBtn").AddComponent<ScaleBtnEffect>();
    GameObject.Find("DroperBtn").GetComponent<tk2dButton>().enabled = true;
  }
  void droperBtn(){
    Destroy(GameObject.Find("DroperBtn").GetComponent<ScaleBtnEffect>());
     iTween.Stop(GameObject.Find("DroperBtn"));
     GameObject.Find("DroperBtn").transform.localScale = new Vector3(1f,1f,1f);
     GameObject.Find("DroperBtn").GetComponent<tk2dButton>().enabled = false; 
     iTween.MoveTo(GameObject.Find("Droper"),iTween.Hash("x",-3.81f,"y",0.6074876f ,"time",0.5f,"easetype",iTween.EaseType.linear ,"oncomplete","droperD","oncompletetarget",gameObject));
  }
  void droperD(){
        downArrow(-4.102488f,1.679158f);   
        GameObject.Find("Droper").AddComponent<Drag>();   
  }
  /// <summary>
  /// Starts the two-drop chain. Each drop grows in place over 0.2 s, is reparented to Level3 and
  /// moved to (0.3200924, -0.11), then shrinks while Cream grows: to 0.5 after the first drop and
  /// to 1 after the second.
  /// </summary>
  public void droperW(){
      iTween.ScaleTo(GameObject.Find("Drop1"),iTween.Hash("x",1,"y",1f ,"time",0.2f,"easetype",iTween.EaseType.linear , "oncomplete" , "drop1M" , "oncompletetarget" , gameObject));
  }
  void drop1M(){
      // Reparenting stops Drop1 from following its former parent during the world-space move.
      GameObject.Find("Drop1").transform.parent = GameObject.Find("Level3").transform;
      iTween.MoveTo(GameObject.Find("Drop1"),iTween.Hash("x",0.3200924f,"y",-0.11f ,"time",0.5f,"easetype",iTween.EaseType.linear , "oncomplete" , "crem1S" , "oncompletetarget" , gameObject));
  }
  void crem1S(){
       iTween.ScaleTo(GameObject.Find("Drop1"),iTween.Hash("x",0f,"y",0f ,"time",0.2f,"easetype",iTween.EaseType.linear));
       // Only the Cream tween has a callback. Both tweens take 0.2 s, so Drop1 has vanished by the
       // time drop2S starts.
       iTween.ScaleTo(GameObject.Find("Cream"),iTween.Hash("x",0.5f,"y",0.5f ,"time",0.2f,"easetype",iTween.EaseType.linear , "oncomplete" , "drop2S" , "oncompletetarget" , gameObject));
  }
  void drop2S(){
      iTween.ScaleTo(GameObject.Find("Drop2"),iTween.Hash("x",1,"y",1f ,"time",0.2f,"easetype",iTween.EaseType.linear , "oncomplete" , "drop2M" , "oncompletetarget" , gameObject));
  }
  void drop2M(){
       GameObject.Find("Drop2").transform.parent = GameObject.Find("Level3").transform;
      iTween.MoveTo(GameObject.Find("Drop2"),iTween.Hash("x",0.3200924f,"y",-0.11f ,"time",0.5f,"easetype",iTween.EaseType.linear , "oncomplete" , "crem2S" , "oncompletetarget" , gameObject));
  }
  void crem2S(){
      iTween.ScaleTo(GameObject.Find("Drop2"),iTween.Hash("x",0f,"y",0f ,"time",0.2f,"easetype",iTween.EaseType.linear));
       iTween.ScaleTo(GameObject.Find("Cream"),iTween.Hash("x",1f,"y",1f ,"time",0.2f,"easetype",iTween.EaseType.linear , "oncomplete" , "droperBM" , "oncompletetarget" , gameObject));
  }
  /// <summary>
  /// Cream is now at full scale. The dropper leaves, and chiperM brings Chiper in directly instead
  /// of through a button.
  /// </summary>
  void droperBM(){
       GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
     GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
  iTween.MoveTo(GameObject.Find("Droper"),iTween.Hash("x",-6.06f,"y",0.6074876f ,"time",1f,"delay",0.2f,"easetype",iTween.EaseType.linear , "oncomplete" , "chiperM" , "oncompletetarget" , gameObject));
  }
  void chiperM(){
     iTween.MoveTo(GameObject.Find("Chiper"),iTween.Hash("x",-3.81f,"y",0.6074876f ,"time",0.5f,"easetype",iTween.EaseType.linear ,"oncomplete","ChiperD","oncompletetarget",gameObject));
  }
  void ChiperD(){
        downArrow(-3.686891f,1.319973f);   
        GameObject.Find("Chiper").AddComponent<Drag>();   
  }
  /// <summary>
  /// Called from outside this class after the Chiper step. Chiper is parented under Bg2 so it
  /// follows Bg2's transform from now on.
  /// </summary>
  public void pumpS(){
    GameObject.Find("Chiper").transform.parent = GameObject.Find("Bg2").transform;
      GameObject.Find("PumpBtn").AddComponent<ScaleBtnEffect>();
    GameObject.Find("PumpBtn").GetComponent<tk2dButton>().enabled = true;
  }
  void pumpBtn(){
     Destroy(GameObject.Find("PumpBtn").GetComponent<ScaleBtnEffect>());
     iTween.Stop(GameObject.Find("PumpBtn"));
     GameObject.Find("PumpBtn").transform.localScale = new Vector3(1f,1f,1f);
     // Hides the arrow directly, because the next hint comes from handleAl through leftArrow.
     GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f); 
     GameObject.Find("PumpBtn").GetComponent<tk2dButton>().enabled = false; 
     iTween.MoveTo(GameObject.Find("Pump"),iTween.Hash("x",-0.5904278f,"y",-1.174958f ,"time",0.5f,"easetype",iTween.EaseType.linear ,"oncomplete","handleAl","oncompletetarget",gameObject));
  }
   
  /// <summary>
  /// Shows Layer and turns the arrow 180 degrees before calling leftArrow, which keeps the current
  /// rotation. The first stroke, airFill, is not called from this class.
  /// </summary>
  void handleAl(){
    GameObject.Find("Layer").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f); 
     GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180f); 
     leftArrow(1.0140f,1.035148f );
    GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = true;
  }
  /// <summary>
  /// One pump stroke: the handle moves to local y 0.79, then pumpRT returns it to 1.825834, 0.5 s
  /// each way. The button stays disabled for the whole second, so strokes cannot overlap.
  /// </summary>
  void airFill(){
      GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f); 
      GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;   
      iTween.MoveTo(GameObject.Find("Handle"),iTween.Hash("x",0.51f,"y", 0.79f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","pumpRT","oncompletetarget",gameObject));
  }
   void pumpRT(){
     iTween.MoveTo(GameObject.Find("Handle"),iTween.Hash("x",0.51f,"y", 1.825834f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","count1st","oncompletetarget",gameObject));
   }
   void count1st(){
     leftArrow(1.0140f,1.035148f );
     GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = true;
     // Changing TouchDown routes the next press to the second stroke. The stroke count is kept
     // only in which method name is set, not in a counter field.
     GameObject.Find("Handle").GetComponent<tk2dButton>().TouchDown = "air2Fill";
   }
  void air2Fill(){
      GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f); 
      GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;   
       iTween.MoveTo(GameObject.Find("Handle"),iTween.Hash("x",0.51f,"y", 0.79f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","pump1RT","oncompletetarget",gameObject));
  }
   void pump1RT(){
     iTween.MoveTo(GameObject.Find("Handle"),iTween.Hash("x",0.51f,"y", 1.825834f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","count2st","oncompletetarget",gameObject));
   }
   void count2st(){
       leftArrow(1.0140f,1.035148f );  
     GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = true;
     // The third press goes to air3Fill. After that stroke the Handle button is never enabled
     // again.
     GameObject.Find("Handle").GetComponent<tk2dButton>().TouchDown = "air3Fill";
   }
   void air3Fill(){
       GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f); 
       // Turns the arrow to 270 degrees. downArrow does not reset rotation, so tyreD, handleAL and
       // jes2AL later show the arrow at this angle.
       GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 270f); 
       GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;  
       iTween.MoveTo(GameObject.Find("Handle"),iTween.Hash("x",0.51f,"y", 0.79f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","pump2RT","oncompletetarget",gameObject));
  }
   void pump2RT(){
     // On the third stroke the Tyre sprite switches to "tube 1", and the callback goes straight to
     // count4st.
     GameObject.Find("Tyre").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tube 1"));    
     GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
     GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
     iTween.MoveTo(GameObject.Find("Handle"),iTween.Hash("x",0.51f,"y", 1.825834f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","count4st","oncompletetarget",gameObject)); 
  }
   /// <summary>
   /// Hides Layer again and moves Pump to local x -9.367855, then toolsB collapses the tool
   /// buttons.
   /// </summary>
   void count4st(){
    GameObject.Find("Layer").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);  
   iTween.MoveTo(GameObject.Find("Pump"),iTween.Hash("x",-9.367855f,"y",-0.1709962f ,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","toolsB","oncompletetarget",gameObject));
 }
  void toolsB(){
     iTween.ScaleTo(GameObject.Find("PickerBtn"),iTween.Hash("x",0f,"y",0f ,"time",0.5f,"delay",0.4f,"easetype",iTween.EaseType.easeOutElastic , "oncomplete" , "boxC" , "oncompletetarget" , gameObject));
    iTween.ScaleTo(GameObject.Find("RetiBtn"),iTween.Hash("x",0f,"y",0f ,"time",0.5f,"delay",0.3f,"easetype",iTween.EaseType.easeOutElastic));
    iTween.ScaleTo(GameObject.Find("DroperBtn"),iTween.Hash("x",0f,"y",0f ,"time",0.5f,"delay",0.2f,"easetype",iTween.EaseType.easeOutElastic));
    // The delays are reversed here, so PumpBtn ends first (0.1 + 0.5 = 0.6 s). boxC runs when
    // PickerBtn has shrunk, at 0.9 s.
    iTween.ScaleTo(GameObject.Find("PumpBtn"),iTween.Hash("x",0f,"y",0f ,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.easeOutElastic));
  }
  /// <summary>
  /// Shows the closed-box sprite. tolsboxB then waits 0.2 s before Tools slides to local x 6.12,
  /// and nextBtn brings NextBtn in.
  /// </summary>
  void boxC(){
    GameObject.Find("Boxs").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Boxs").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tool box close")); 
    StartCoroutine(tolsboxB());
  }
   IEnumerator tolsboxB(){
       yield return new WaitForSeconds(0.2f);
    iTween.MoveTo(GameObject.Find("Tools"),iTween.Hash("x",6.12f,"y",-0.2f ,"time",0.5f ,"islocal" , true ,"easetype",iTween.EaseType.easeInElastic,"oncomplete","nextBtn","oncompletetarget",gameObject));
   }
  void nextBtn(){
     iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",3.45f,"y",0f ,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
  }
  /// <summary>
  /// Not called from this class. Clears the puncture view, returns NextBtn to local x -6.23, and
  /// brings Tyre2 back for refitting.
  /// </summary>
  void nextSet(){
      GameObject.Find("Puncture").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
      punct.SetActive(false);
     GameObject.Find("NextBtn").transform.localPosition = new Vector3(-6.23f,0f,0f);  
  GameObject.Find("Tyre2").transform.parent = GameObject.Find("Level3").transform;
   // localPosition is set after reparenting, so the start point is in Level3's space. The
   // following MoveTo has no islocal, so its target is in world space.
   GameObject.Find("Tyre2").transform.localPosition =new Vector3(-6.01f,-1.768145f,0f);  
     iTween.MoveTo(GameObject.Find("Tyre2"),iTween.Hash("x",-2.873628f,"y",-2.45758f ,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","tyreD","oncompletetarget",gameObject ));
  }
  /// <summary>
  /// Tyre2 becomes draggable. jesAL, called from outside, continues once it is placed.
  /// </summary>
  void tyreD(){
    downArrow(-2.96f,-1.599f);
    GameObject.Find("Tyre2").AddComponent<Drag>();   
  }
  /// <summary>
  /// Parenting Tyre2 under Car makes it move and rotate with Car when hand1B and hand2B tilt the
  /// car.
  /// </summary>
  public  void jesAL(){
      GameObject.Find("Tyre2").transform.parent = GameObject.Find("Car").transform;
     iTween.MoveTo(GameObject.Find("Patch"),iTween.Hash("x",-1.173f,"y",-1.778f ,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","handleAL","oncompletetarget",gameObject));
  }
   /// <summary>
   /// This is a separate method from handleAl; iTween matches callback names by exact case. Patch
   /// also joins Car so it follows the tilt.
   /// </summary>
   void handleAL(){   
       GameObject.Find("Patch").transform.parent = GameObject.Find("Car").transform;
   downArrow(-3.85f,-1.54f);      
     GameObject.Find("Handle2").GetComponent<tk2dButton>().enabled = true;
  }
  /// <summary>
  /// Jack stroke: Handle2 turns to local z 20.66 over 1 s. hand1B then raises JeckRod, tilts Car
  /// and returns the handle together, each in 1 s.
  /// </summary>
  void carD(){
      GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);  
      GameObject.Find("Handle2").GetComponent<tk2dButton>().enabled = false;  
      iTween.RotateTo(GameObject.Find("Handle2"),iTween.Hash("z",20.66f ,"time",1f ,"islocal" ,true, "easetype",iTween.EaseType.linear,"oncomplete","hand1B","oncompletetarget",gameObject));
  }
   void hand1B(){
      iTween.MoveTo(GameObject.Find("JeckRod"),iTween.Hash("x",0f,"y",0.11f ,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
     // RotateTo without islocal sets an absolute world angle. Car goes to 1.82 degrees here and to
     // 3.82 in hand2B; the angles are not added together.
     iTween.RotateTo(GameObject.Find("Car"),iTween.Hash("z",1.82f ,"time",1f,"easetype",iTween.EaseType.linear));
     iTween.RotateTo(GameObject.Find("Handle2"),iTween.Hash("z",0f ,"time",1f,"islocal" ,true,"easetype",iTween.EaseType.linear ,"oncomplete" , "jes2AL" , "oncompletetarget" ,gameObject ));  
  }
   void jes2AL(){
      downArrow(-3.85f,-1.54f);      
     GameObject.Find("Handle2").GetComponent<tk2dButton>().enabled = true;
     // As with the pump, the second press is routed by renaming TouchDown, here to car2D.
     GameObject.Find("Handle2").GetComponent<tk2dButton>().TouchDown = "car2D"; 
  }
   void car2D(){
      GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);  
      GameObject.Find("Handle2").GetComponent<tk2dButton>().enabled = false;  
      iTween.RotateTo(GameObject.Find("Handle2"),iTween.Hash("z",20.66f ,"time",1f ,"islocal" ,true, "easetype",iTween.EaseType.linear,"oncomplete","hand2B","oncompletetarget",gameObject));
  }
     void hand2B(){
      // JeckRod returns to local y 0 while Car tilts further.
      iTween.MoveTo(GameObject.Find("JeckRod"),iTween.Hash("x",0f,"y",0f ,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
     iTween.RotateTo(GameObject.Find("Car"),iTween.Hash("z",3.82f ,"time",1f,"easetype",iTween.EaseType.linear));
     iTween.RotateTo(GameObject.Find("Handle2"),iTween.Hash("z",0f ,"time",1f,"islocal" ,true,"easetype",iTween.EaseType.linear ,"oncomplete" , "jeckBM" , "oncompletetarget" ,gameObject ));  
  }
   /// <summary>
   /// After the effects, the jack moves out to (-5.69, -2.283245) and next2Btn shows NextBtn again.
   /// </summary>
   void jeckBM(){
       GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
       GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
     iTween.MoveTo(GameObject.Find("Jeck"),iTween.Hash("x",-5.69f,"y",-2.283245f ,"time",1f,"easetype",iTween.EaseType.linear ,"oncomplete","next2Btn","oncompletetarget",gameObject));
  }
   void next2Btn(){
      // Repointing TouchUp means releasing NextBtn on this second appearance runs nextScene, not
      // the method it named the first time.
      GameObject.Find("NextBtn").GetComponent<tk2dButton>().TouchUp = "nextScene";  
      iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",3.45f,"y",0f ,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
  }
  /// <summary>
  /// Marks scene3 done and scene4 current on the GameManager singleton, then loads the scene at
  /// build index 1.
  /// </summary>
  void nextScene(){
      GameManager.Instance.scene3 = false;
       GameManager.Instance.scene4 = true;
      Application.LoadLevel(1);
      Debug.Log("NextScene");
  }
	void Update () {
	
	}


}
