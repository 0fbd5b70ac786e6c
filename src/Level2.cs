/*
 * Runs one scripted level as a chain of tweens and button presses. Start hides the arrows, spark
 * and tool buttons and slides the Tools group in, and each iTween "oncomplete" string names the
 * next private method to run. Once the tool box opens, four buttons are unlocked one at a time:
 * weld, towel, hammer and pump. Each one moves its tool in, places the shared Arrow through
 * downArrow, then sends the tool away and unlocks the next button. State is shared through
 * GameManager.Instance flags and through scene objects looked up by name on every use. At the end
 * the buttons and box close, NextBtn slides in, and nextScene sets scene flags and loads build
 * index 1.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every iTween oncomplete string and every Handle TouchDown string below must match a method name
/// in this class exactly. They are resolved by name at run time, so renaming a method stops the
/// chain at that step.
/// </summary>
public class Level2 : MonoBehaviour
{
    /// <summary>
    /// Moves the one shared Arrow to (pX, pY) and restarts its effect. The arrow is made
    /// transparent first and opaque last. Any tween running on it is stopped, and any effect
    /// component left by an earlier step is removed before a new DownArrowEffect is added.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow"));
        // Both effect types are checked, because a left-over component would otherwise stay on the
        // Arrow next to the newly added one.
        if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null){ Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());}
        if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null){ Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());}
        GameObject.Find("Arrow").transform.position = new Vector2(pX,pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }
	/// <summary>
	/// Resets the weld flags and sets pump to 1 in GameManager, hides arrows and spark with zero
	/// alpha, and collapses the four tool buttons to zero scale. It disables every button, so
	/// nothing can be pressed until the tween chain unlocks it.
	/// </summary>
	void Start () {
        GameManager.Instance.weld1 = false;
        GameManager.Instance.weld2 = false;
        GameManager.Instance.weld3 = false;
        GameManager.Instance.weldAll = false;
        GameManager.Instance.pump = 1;
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("WeldBtn").transform.localScale = new Vector3(0,0,0);
        GameObject.Find("TowelBtn").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("HammerBtn").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("PumpBtn").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("Spark").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("WeldingFire").transform.localScale = new Vector3(0,0,1);
        GameObject.Find("Boxs").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("WeldBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("TowelBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("HammerBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("PumpBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;
        // Tools slides to x 3.86 after a 0.5 s delay over 1 s. boxAl runs only when it lands, so
        // the box cannot be pressed while it is still moving.
        iTween.MoveTo(GameObject.Find("Tools"), iTween.Hash("x", 3.86f, "y", -0.2f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "boxAl", "oncompletetarget", gameObject));
	}

    /// <summary>
    /// Marks the box as the next target with ScaleBtnEffect and enables its button. weldAl,
    /// towelAL, hammerAL and pumpAl follow the same two-line pattern for their buttons.
    /// </summary>
    private void boxAl()
    {
        GameObject.Find("Boxs").AddComponent<ScaleBtnEffect>();
        GameObject.Find("Boxs").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Not called within this class. It undoes what boxAl set up: it removes the effect, stops the
    /// tween, forces the scale back to 1 whatever the stopped tween left, and disables the button.
    /// It then shows the open-box sprite.
    /// </summary>
    private void boxOpen()
    {
        Destroy(GameObject.Find("Boxs").GetComponent<ScaleBtnEffect>());
        iTween.Stop(GameObject.Find("Boxs"));
        GameObject.Find("Boxs").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("Boxs").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Boxs").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Boxs").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tool box open"));
        // Delays of 0.1, 0.2, 0.3 and 0.4 s stagger the pop-in from WeldBtn to PumpBtn. Only
        // PumpBtn's tween, ending last at 0.9 s, chains to weldAl, so the weld button unlocks
        // after all four are visible.
        iTween.ScaleTo(GameObject.Find("WeldBtn"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(GameObject.Find("TowelBtn"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(GameObject.Find("HammerBtn"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.3f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(GameObject.Find("PumpBtn"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.4f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "weldAl", "oncompletetarget", gameObject));
    }
    private void weldAl()
    {
      GameObject.Find("WeldBtn").AddComponent<ScaleBtnEffect>();
      GameObject.Find("WeldBtn").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Same unlock-undo steps as boxOpen, applied to WeldBtn. Welding then arrives after 0.5 s
    /// delay plus 1 s of travel, and weldingD runs after that.
    /// </summary>
    private void weldBtn()
    {
        Destroy(GameObject.Find("WeldBtn").GetComponent<ScaleBtnEffect>());
        iTween.Stop(GameObject.Find("WeldBtn"));
        GameObject.Find("WeldBtn").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("WeldBtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Welding"), iTween.Hash("x", -3.062711f, "y", 0.9f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "weldingD", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Points the arrow at (-3.92, 1.34) and makes Welding draggable. Its BoxCollider is resized to
    /// 8.78 by 2.1, centred at x -4.58, to set the area that can be grabbed.
    /// </summary>
    private void weldingD()
    {
        downArrow(-3.92f, 1.34f);
        GameObject.Find("Welding").AddComponent<Drag>();
        GameObject.Find("Welding").GetComponent<BoxCollider>().size = new Vector3(8.784664f, 2.1f, 0);
        GameObject.Find("Welding").GetComponent<BoxCollider>().center = new Vector3(-4.57767f, -0.07000005f, 0);
    }
    /// <summary>
    /// Public and reached from outside this class. It removes the Drag and the collider so Welding
    /// can no longer be grabbed, stops WeldingFire and scales it to zero, then sends Welding off.
    /// </summary>
    public void weldB()
    {
        Destroy(GameObject.Find("Welding").GetComponent<Drag>());
        Destroy(GameObject.Find("Welding").GetComponent<BoxCollider>());
        iTween.Stop(GameObject.Find("WeldingFire"));
        GameObject.Find("WeldingFire").transform.localScale = new Vector3(0, 0, 0);
        // (-5.54, 1.79) is the exit point shared by Welding, Towel and Hammer. Exits use
        // easeInElastic, while the entries use easeOutElastic.
        iTween.MoveTo(GameObject.Find("Welding"), iTween.Hash("x", -5.540334f, "y", 1.785509f, "time", 1f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "towelAL", "oncompletetarget", gameObject));
    }

    private void towelAL()
    {
        GameObject.Find("TowelBtn").AddComponent<ScaleBtnEffect>();
        GameObject.Find("TowelBtn").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Same unlock-undo steps for TowelBtn. Towel arrives in 0.5 s with no delay.
    /// </summary>
    private void towelBtn()
    {
        Destroy(GameObject.Find("TowelBtn").GetComponent<ScaleBtnEffect>());
        iTween.Stop(GameObject.Find("TowelBtn"));
        GameObject.Find("TowelBtn").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("TowelBtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Towel"), iTween.Hash("x", -2.524812f, "y", -0.3179151f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "towelD", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Unlike weldingD, no collider is resized here; only the arrow and a Drag are added.
    /// </summary>
    private void towelD()
    {
        downArrow(-2.55f, 0.5f);
        GameObject.Find("Towel").AddComponent<Drag>();
    }
    /// <summary>
    /// Public. It sends Towel to the shared exit point and chains to hammerAL.
    /// </summary>
    public void towelBM()
    {
        iTween.MoveTo(GameObject.Find("Towel"), iTween.Hash("x", -5.540334f, "y", 1.785509f, "time", 1f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "hammerAL", "oncompletetarget", gameObject));
    }
    private void hammerAL()
    {
        GameObject.Find("HammerBtn").AddComponent<ScaleBtnEffect>();
        GameObject.Find("HammerBtn").GetComponent<tk2dButton>().enabled = true;
    }
    private void hammerBtn()
    {
        Destroy(GameObject.Find("HammerBtn").GetComponent<ScaleBtnEffect>());
        iTween.Stop(GameObject.Find("HammerBtn"));
        GameObject.Find("HammerBtn").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("HammerBtn").GetComponent<tk2dButton>().enabled = false;
        // Hammer arrives at the same point Towel used, (-2.52, -0.32).
        iTween.MoveTo(GameObject.Find("Hammer"), iTween.Hash("x", -2.524812f, "y", -0.3179151f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "hammerD", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The arrow marks the first strike spot. hammer1 to hammer4 in GameManager are set true in
    /// order, by this method and then by firstH, secondH and thirdH.
    /// </summary>
    private void hammerD()
    {
        downArrow(-2.47f, 0.86f);
        GameObject.Find("Hammer").AddComponent<Drag>();
        GameManager.Instance.hammer1 = true;
    }
    /// <summary>
    /// Swings Hammer between its current angle and z -7.39 in 0.5 s legs using pingPong. It then
    /// starts firstH, which lets the swing run for 3 s (six legs) before acting.
    /// </summary>
    public void hammer1stRotate() {
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -7.39f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        StartCoroutine(firstH());
    }
    /// <summary>
    /// After 3 s Dent3 is hidden by zero alpha. After another 0.2 s Hammer is turned to z 43.14,
    /// the arrow moves to (-1.56, -0.88), a new Drag is added and hammer2 is set.
    /// </summary>
    private IEnumerator firstH()   
    {
        yield return new WaitForSeconds(3f);
        GameObject.Find("Dent3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.2f);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 43.14f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        downArrow(-1.56f, -0.88f);
        GameObject.Find("Hammer").AddComponent<Drag>(); 
        GameManager.Instance.hammer2 = true;
    }
    public void hammer2ndRotate()
    {
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -7.39f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        StartCoroutine(secondH());
    }
    /// <summary>
    /// Same as firstH but for Dent2. The arrow moves right to (0.08, -0.81) and hammer3 is set.
    /// </summary>
    private IEnumerator secondH()
    {
        yield return new WaitForSeconds(3f);
        GameObject.Find("Dent2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.2f);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 43.14f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        downArrow(0.08f, -0.81f);
        GameObject.Find("Hammer").AddComponent<Drag>();
        GameManager.Instance.hammer3 = true;
    }
    public void hammer3rdRotate()
    {
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -7.39f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        StartCoroutine(thirdH());
    }
    /// <summary>
    /// Same again for Dent1. The arrow moves to (1.18, -0.96) and hammer4 is set.
    /// </summary>
    private IEnumerator thirdH()
    {
        yield return new WaitForSeconds(3f);
        GameObject.Find("Dent1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.2f);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 43.14f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        downArrow(1.18f, -0.96f);
        GameObject.Find("Hammer").AddComponent<Drag>();
        GameManager.Instance.hammer4 = true;
    }
    public void hammer4thRotate()
    {
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -7.39f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        StartCoroutine(fourthH());
    }
    /// <summary>
    /// The fourth pass differs. Instead of hiding a dent it swaps Morror1 to the "mirror" sprite,
    /// moves no arrow and adds no Drag. Its final RotateTo chains to hammerBM.
    /// </summary>
    private IEnumerator fourthH()
    {
        yield return new WaitForSeconds(3f);
        GameObject.Find("Morror1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Morror1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mirror"));
        yield return new WaitForSeconds(0.2f);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 43.14f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "hammerBM", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Plays TaskParticle's particles and sound, then sends Hammer to the shared exit point and
    /// chains to pumpAl.
    /// </summary>
    private void hammerBM()
    {
        GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Hammer"), iTween.Hash("x", -5.540334f, "y", 1.785509f, "time", 1f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "pumpAl", "oncompletetarget", gameObject));
    }
    private void pumpAl()
    {
        GameObject.Find("PumpBtn").AddComponent<ScaleBtnEffect>();
        GameObject.Find("PumpBtn").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Same unlock-undo steps for PumpBtn. Pump slides to (-1.48, -2.43).
    /// </summary>
    private void pumpBtn()
    {
        Destroy(GameObject.Find("PumpBtn").GetComponent<ScaleBtnEffect>());
        iTween.Stop(GameObject.Find("PumpBtn"));
        GameObject.Find("PumpBtn").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("PumpBtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Pump"), iTween.Hash("x", -1.479877f, "y", -2.426739f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "pumpPD", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Enables Handle. airFill is not called within this class. count1st and later steps reassign
    /// Handle's TouchDown, so each press runs a different stroke method.
    /// </summary>
    private void pumpPD()
    {
        downArrow(-1.117219f, -0.8890235f);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// One pump stroke. It hides the arrow and disables Handle so a press cannot restart the stroke
    /// mid-move. It lowers Handle in local space to y 0.15 over 0.5 s, and pumpRT raises it back to
    /// y 0.511, for 1 s per stroke.
    /// </summary>
    private void airFill()
    {
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.15f, "time", 0.5f, "islocal", true , "easetype", iTween.EaseType.linear,"oncomplete", "pumpRT", "oncompletetarget", gameObject));
    }
    private void pumpRT()
    {
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.5110364f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear,"oncomplete", "count1st", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// TouchDown holds a method name. Assigning pump2Fill here changes which stroke method the next
    /// press of Handle runs.
    /// </summary>
    private void count1st()
    {
        downArrow(-1.117219f, -0.8890235f);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Handle").GetComponent<tk2dButton>().TouchDown = "pump2Fill";
    }
    /// <summary>
    /// Same stroke motion as airFill.
    /// </summary>
    private void pump2Fill()
    {
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.15f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "pump2RT", "oncompletetarget", gameObject));
    }
    private void pump2RT()
    {
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.5110364f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "count3st", "oncompletetarget", gameObject));
    }
    private void count2st()
    {
        downArrow(1.84f, -0.9221737f);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Handle").GetComponent<tk2dButton>().TouchDown = "pump3Fill";
    }
    private void pump3Fill()
    {
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.15f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "pump3RT", "oncompletetarget", gameObject));
    }
    private void pump3RT()
    {
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.5110364f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear,"oncomplete", "count3st", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Shifts the whole Pump right from x -1.48 to 1.49 (a move of about 2.97) with y unchanged.
    /// The arrow x in count4st moves by the same amount, from -1.12 to 1.84, so it stays over the
    /// handle.
    /// </summary>
    private void count3st()
    {
        iTween.MoveTo(GameObject.Find("Pump"), iTween.Hash("x", 1.49f, "y", -2.426739f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "count4st", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Re-arms Handle so the next press runs pump4Fill.
    /// </summary>
    private void count4st()
    {
        downArrow(1.84f, -0.9221737f);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Handle").GetComponent<tk2dButton>().TouchDown = "pump4Fill";
    }
    /// <summary>
    /// Same stroke motion as airFill, chaining through pump4RT to count5st.
    /// </summary>
    private void pump4Fill()
    {
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.15f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "pump4RT", "oncompletetarget", gameObject));
    }
    private void pump4RT()
    {
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.5110364f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "count5st", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Re-arms Handle for pump5Fill at the same arrow position.
    /// </summary>
    private void count5st()
    {
        downArrow(1.84f, -0.9221737f);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Handle").GetComponent<tk2dButton>().TouchDown = "pump5Fill";
    }
    private void pump5Fill()
    {
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.15f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "pump5RT", "oncompletetarget", gameObject));
    }
    private void pump5RT()
    {
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.5110364f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "count6st", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Re-arms Handle for pump6Fill. Its stroke ends in count7st instead of another re-arm.
    /// </summary>
    private void count6st()
    {
        downArrow(1.84f, -0.9221737f);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Handle").GetComponent<tk2dButton>().TouchDown = "pump6Fill";
    }
    private void pump6Fill()
    {
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.15f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "pump6RT", "oncompletetarget", gameObject));
    }
    private void pump6RT()
    {
        iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("x", 0.3178887f, "y", 0.5110364f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "count7st", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Runs after the last stroke. It plays the task particles and sound, disables Handle with no
    /// later re-enable in this class, and moves Pump away in local space before btnsB.
    /// </summary>
    private void count7st()
    {
        GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
        GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Pump"), iTween.Hash("x", -6.290034f, "y", -0.454873f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "btnsB", "oncompletetarget", gameObject));
    }
    private void btnsB()
    {
        // The delays run opposite to boxOpen, so the buttons tuck away from PumpBtn back to
        // WeldBtn. The chain continues from the WeldBtn tween, the last to end.
        iTween.ScaleTo(GameObject.Find("WeldBtn"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", 0.4f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "boxC", "oncompletetarget", gameObject));
        iTween.ScaleTo(GameObject.Find("TowelBtn"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", 0.3f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(GameObject.Find("HammerBtn"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(GameObject.Find("PumpBtn"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
    }
    /// <summary>
    /// Shows the closed-box sprite, then tols2boxB waits 0.2 s before sliding Tools out.
    /// </summary>
    private void boxC()
    {
        GameObject.Find("Boxs").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Boxs").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tool box close"));
        StartCoroutine(tols2boxB());
    }
    private IEnumerator tols2boxB() 
    {
        yield return new WaitForSeconds(0.2f);
        // Tools leaves to local x 6.12, and NextBtn is brought in only after this tween finishes.
        iTween.MoveTo(GameObject.Find("Tools"), iTween.Hash("x", 6.12f, "y", -0.2f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "nextBtn", "oncompletetarget", gameObject));
    }

    private void nextBtn()
    {
        // NextBtn slides to x 3.45. It has no oncomplete, so the chain ends here.
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.45f, "y", 0f, "time", 0.5f,  "easetype", iTween.EaseType.easeOutElastic));
    }

    /// <summary>
    /// Not called within this class. It clears scene2 and sets scene3 in GameManager before loading
    /// build index 1.
    /// </summary>
    private void nextScene()
    {
        GameManager.Instance.scene2 = false;
        GameManager.Instance.scene3 = true;
        Application.LoadLevel(1);
    }

	void Update () {
	}
}
