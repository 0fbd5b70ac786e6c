/*
 * Runs a tool-box sequence as one chain of iTween oncomplete callbacks sent back to this object.
 * The Tools group slides in, the box button pulses until boxOpen opens it, and four tool buttons
 * scale in. Each tool then goes through the same stages in a fixed order (brush, soap, water gun,
 * cleaner): an ...Al method enables its button, the ...Btn method flies the tool to its work spot,
 * the ...D method points the shared Arrow at it and adds Drag, and the public ...BM method sends
 * it away and unlocks the next tool. After the cleaner, the buttons shrink, the box closes, Tools
 * leaves and NextBtn slides in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Level4 : MonoBehaviour {

    public Level4()
    { 
    }

    /// <summary>
    /// Moves the one shared Arrow object to world (pX, pY), e.g. brushD passes (-3.7, 1.42). The
    /// arrow is made transparent and its tweens are stopped first. Any DownArrowEffect or
    /// LeftArrowEffect left from an earlier step is destroyed. After the move a fresh
    /// DownArrowEffect is added and alpha goes back to 1, so the arrow becomes visible again at the
    /// new spot.
    /// </summary>
    public void downArrow(float pX , float pY)
    {
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        iTween.Stop(GameObject.Find("Arrow"));

        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());

        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());

        GameObject.Find("Arrow").transform.position = new Vector2(pX , pY);

        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();

        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    }

    // Use this for initialization
    void Start()
    {
        // The four tool buttons start at zero scale, which makes them invisible; boxOpen later
        // scales them to 1.
        GameObject.Find("SoapBtn").transform.localScale = new Vector3(0f,0f,0f);
        GameObject.Find("BrushBtn").transform.localScale = new Vector3(0f,0f,0f);
        GameObject.Find("WaterBtn").transform.localScale = new Vector3(0f,0f,0f);
        GameObject.Find("CleanerBtn").transform.localScale = new Vector3(0f,0f,0f);

        // Each button is enabled only by its own ...Al callback (toolBoxAl for Boxs, brushAl for
        // BrushBtn and so on).
        GameObject.Find("Boxs").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("BrushBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("SoapBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("WaterBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("CleanerBtn").GetComponent<tk2dButton>().enabled = false;

        // Tools arrives 0.5 s delay plus 1 s travel after Start. iTween then sends toolBoxAl to
        // this object, and that is what first makes the box pressable.
        iTween.MoveTo(GameObject.Find("Tools"),iTween.Hash("x",3.89f,"y",-0.2f,"time",1,"delay", 0.5f,"easetype" ,iTween.EaseType.easeInCubic
        ,"oncomplete","toolBoxAl","oncompletetarget",gameObject));
    }

    void toolBoxAl()
    {
        // ScaleBtnEffect marks the active button; each press handler destroys it again as its
        // first step.
        GameObject.Find("Boxs").AddComponent<ScaleBtnEffect>();
        GameObject.Find("Boxs").GetComponent<tk2dButton>().enabled = true;
    }

    void boxOpen()
    {
        // boxOpen is not called within this class. The pulse is removed, Boxs tweens are stopped
        // and scale is forced to 1, since the stopped effect may leave the box at an in-between
        // size.
        Destroy(GameObject.Find("Boxs").GetComponent<ScaleBtnEffect>());

		iTween.Stop(GameObject.Find("Boxs"));
        GameObject.Find("Boxs").transform.localScale = new Vector3(1f,1f,1f);
        GameObject.Find("Boxs").GetComponent<tk2dButton>().enabled = false;

        int spriteId = GameObject.Find("Boxs").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tool box open");
        GameObject.Find("Boxs").GetComponent<tk2dSprite>().SetSprite(spriteId);

        // Delays of 0.1 to 0.4 s make the buttons pop in one after another. Only CleanerBtn, the
        // last one, carries the callback, and it ends at 0.4 + 0.5 = 0.9 s, so brushAl waits until
        // all four are at full size.
        iTween.ScaleTo(GameObject.Find("BrushBtn"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"delay", 0.1f,"easetype" ,iTween.EaseType.easeInCubic));
        iTween.ScaleTo(GameObject.Find("SoapBtn"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"delay", 0.2f,"easetype" ,iTween.EaseType.easeInCubic));
        iTween.ScaleTo(GameObject.Find("WaterBtn"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"delay", 0.3f,"easetype" ,iTween.EaseType.easeInCubic ));
        iTween.ScaleTo(GameObject.Find("CleanerBtn"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"delay", 0.4f,"easetype" ,iTween.EaseType.easeInCubic
        ,"oncomplete","brushAl","oncompletetarget",gameObject));
    }


    //*******************************************************************************************

    void brushAl()
    {
        GameObject.Find("BrushBtn").AddComponent<ScaleBtnEffect>();
        GameObject.Find("BrushBtn").GetComponent<tk2dButton>().enabled = true;
    }

    void brushBtn()
    {
        // soapBtn, waterBtn and cleanerBtn follow the same press pattern: drop the pulse, stop
        // tweens, reset scale to 1 and disable the button. No later step in this class enables
        // that button again.
        Destroy(GameObject.Find("BrushBtn").GetComponent<ScaleBtnEffect>());

        iTween.Stop(GameObject.Find("BrushBtn"));
        GameObject.Find("BrushBtn").transform.localScale = new Vector3(1f,1f,1f);
        GameObject.Find("BrushBtn").GetComponent<tk2dButton>().enabled = false;


        // The brush travels for 1 s, and brushD runs on arrival, so the arrow and Drag appear only
        // once the brush has stopped.
        iTween.MoveTo(GameObject.Find("Brush"),iTween.Hash("x",-3.761029f,"y",0.6934092f,"time",1,"easetype" ,iTween.EaseType.easeInCubic
        ,"oncomplete","brushD","oncompletetarget",gameObject));
    }

    void brushD()
    {
        downArrow(-3.7f,1.42f);
        GameObject.Find("Brush").AddComponent<Drag>();
    }

    /// <summary>
    /// Public and not called inside this class; it is the brush's exit step. It sends the brush to
    /// (-6.39, 0.6934092) and hands control to soapAl on arrival. soapBM, gunBM and cleanerBM use
    /// the same exit point.
    /// </summary>
    public void brushBM()
    {
        iTween.MoveTo(GameObject.Find("Brush"),iTween.Hash("x",-6.39f,"y",0.6934092f,"time",1,"easetype" ,iTween.EaseType.easeOutCirc
        ,"oncomplete","soapAl","oncompletetarget",gameObject));
    }

    //*******************************************************************************************

    void soapAl()
    {
        GameObject.Find("SoapBtn").AddComponent<ScaleBtnEffect>();
        GameObject.Find("SoapBtn").GetComponent<tk2dButton>().enabled = true;
    }

    void soapBtn()
    {
        Destroy(GameObject.Find("SoapBtn").GetComponent<ScaleBtnEffect>());

        iTween.Stop(GameObject.Find("SoapBtn"));
        GameObject.Find("SoapBtn").transform.localScale = new Vector3(1f,1f,1f);
        GameObject.Find("SoapBtn").GetComponent<tk2dButton>().enabled = false;


        iTween.MoveTo(GameObject.Find("Soap"),iTween.Hash("x",-3.761029f,"y",0.6934092f,"time",1,"easetype" ,iTween.EaseType.easeInCubic
        ,"oncomplete","soapD","oncompletetarget",gameObject));
    }

    void soapD()
    {
        downArrow(-3.7f,1.56f);
        GameObject.Find("Soap").AddComponent<Drag>();
    }

    public void soapBM()
    {
        iTween.MoveTo(GameObject.Find("Soap"),iTween.Hash("x",-6.39f,"y",0.6934092f,"time",1,"easetype" ,iTween.EaseType.easeOutCirc
        ,"oncomplete","waterAl","oncompletetarget",gameObject));
    }

    //*******************************************************************************************

    void waterAl()
    {
        GameObject.Find("WaterBtn").AddComponent<ScaleBtnEffect>();
        GameObject.Find("WaterBtn").GetComponent<tk2dButton>().enabled = true;
    }

    void waterBtn()
    {
        Destroy(GameObject.Find("WaterBtn").GetComponent<ScaleBtnEffect>());

        iTween.Stop(GameObject.Find("WaterBtn"));
        GameObject.Find("WaterBtn").transform.localScale = new Vector3(1f,1f,1f);
        GameObject.Find("WaterBtn").GetComponent<tk2dButton>().enabled = false;


        // The water gun has its own work spot, while brush and soap share one at (-3.761029,
        // 0.6934092).
        iTween.MoveTo(GameObject.Find("WaterGun"),iTween.Hash("x",-3.175964f,"y",0.2438935f,"time",1,"easetype" ,iTween.EaseType.easeInCubic
        ,"oncomplete","gunD","oncompletetarget",gameObject));
    }

    void gunD()
    {
        downArrow(-4.07f,1.221274f);
        GameObject.Find("WaterGun").AddComponent<Drag>();
    }

    public void gunBM()
    {
        // Stops the gun's sprite animation and pins the "water gun3" frame, so the gun flies off
        // on a fixed frame.
        GameObject.Find("WaterGun").GetComponent<tk2dSpriteAnimator>().Stop();
        int spriteId = GameObject.Find("WaterGun").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("water gun3");
        GameObject.Find("WaterGun").GetComponent<tk2dSprite>().SetSprite(spriteId);

        iTween.MoveTo(GameObject.Find("WaterGun"),iTween.Hash("x",-6.39f,"y",0.6934092f,"time",1,"easetype" ,iTween.EaseType.easeOutCirc
        ,"oncomplete","cleanerAl","oncompletetarget",gameObject));
    }

    //*******************************************************************************************

    void cleanerAl()
    {
        GameObject.Find("CleanerBtn").AddComponent<ScaleBtnEffect>();
        GameObject.Find("CleanerBtn").GetComponent<tk2dButton>().enabled = true;
    }

    void cleanerBtn()
    {
        Destroy(GameObject.Find("CleanerBtn").GetComponent<ScaleBtnEffect>());

        iTween.Stop(GameObject.Find("CleanerBtn"));
        GameObject.Find("CleanerBtn").transform.localScale = new Vector3(1f,1f,1f);
        GameObject.Find("CleanerBtn").GetComponent<tk2dButton>().enabled = false;


        iTween.MoveTo(GameObject.Find("Cleaner"),iTween.Hash("x",-3.589952f,"y",-0.6789925f,"time",1,"easetype" ,iTween.EaseType.easeInCubic
        ,"oncomplete","cleanerD","oncompletetarget",gameObject));
    }

    void cleanerD()
    {
        downArrow(-3.9f,0.61f);
        GameObject.Find("Cleaner").AddComponent<Drag>();
    }

    public void cleanerBM()
    {
        // The cleaner's exit ends the tool steps; allBtnsB starts the wrap-up instead of enabling
        // another button.
        iTween.MoveTo(GameObject.Find("Cleaner"),iTween.Hash("x",-6.39f,"y",0.6934092f,"time",1,"easetype" ,iTween.EaseType.easeOutCirc
        ,"oncomplete","allBtnsB","oncompletetarget",gameObject));
    }

    // ---------------------------------------------------

    void allBtnsB()
    {
                // The buttons hide in reverse order. boxC hangs off the brush tween, which ends
                // last, at 0.4 + 0.5 = 0.9 s, once every button has shrunk.
                iTween.ScaleTo(GameObject.Find("BrushBtn"),iTween.Hash("x",0f,"y",0f,"time",0.5f,"delay", 0.4f,"easetype" ,iTween.EaseType.easeInCubic
        ,"oncomplete","boxC","oncompletetarget",gameObject));
        iTween.ScaleTo(GameObject.Find("SoapBtn"),iTween.Hash("x",0f,"y",0f,"time",0.5f,"delay", 0.3f,"easetype" ,iTween.EaseType.easeInCubic));
        iTween.ScaleTo(GameObject.Find("WaterBtn"),iTween.Hash("x",0f,"y",0f,"time",0.5f,"delay", 0.2f,"easetype" ,iTween.EaseType.easeInCubic ));
        iTween.ScaleTo(GameObject.Find("CleanerBtn"),iTween.Hash("x",0f,"y",0f,"time",0.5f,"delay", 0.1f,"easetype" ,iTween.EaseType.easeInCubic));
    }

    void boxC()
    {
        // Switches Boxs back to the "tool box close" frame, then passes the rest to a coroutine so
        // it can wait.
        int spriteId = GameObject.Find("Boxs").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tool box close");
        GameObject.Find("Boxs").GetComponent<tk2dSprite>().SetSprite(spriteId);
        StartCoroutine(tols2boxB());
    }

    IEnumerator tols2boxB()
    {
        // The closed box stays in place for 0.2 s before Tools slides off.
        yield return new WaitForSeconds(0.2f);

        // Unlike the move in Start, this one sets "islocal", so x 6.12 is a local position rather
        // than a world one.
        iTween.MoveTo(GameObject.Find("Tools"),iTween.Hash("x",6.12f,"y",-0.2f,"time",0.5f,"islocal",true,"easetype" ,iTween.EaseType.easeOutCirc
        ,"oncomplete","nextBtn","oncompletetarget",gameObject));
    }

    void nextBtn() 
    {
        // NextBtn slides to (3.45, 0); nextScene is not called in this class.
        iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",3.45f,"y",0,"time",0.5f,"easetype" ,iTween.EaseType.easeInCubic ));
    }

    void nextScene()
    {
        Application.LoadLevel(5);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
