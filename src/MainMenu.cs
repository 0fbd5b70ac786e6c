/*
 * Drives the main menu. Background music starts if it is not already playing. Then either the logo
 * runs on first entry, tracked by GameManager.Instance.b_IsFirstTime, or the menu is placed at the
 * origin and its intro starts at once. The intro is a chain of iTween callbacks: the truck drives
 * in, truck and camera pan right, the truck leaves, then the character, title, tyres and buttons
 * arrive.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
    // Use this for initialization
    float T =  200 / 60f; // the intro's speed in units a second, the same at any frame rate
    void Start()
    {
        if(!GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("BgSound").GetComponent<AudioSource>().Play();
        }


        // The flag is false only on the first visit. Setting it true makes each later return skip
        // the logo and go straight to StartMenuObjects.
        if (!GameManager.Instance.b_IsFirstTime)  // this will display only when game started in begning
        {
            GameManager.Instance.b_IsFirstTime = true;
            GameObject.Find("LogoObject").GetComponent<Logo>().StartLogo();
        }
        else
        {
            GameObject.Find("MainMenu").transform.position = new Vector2(0, 0);
            StartMenuObjects();
        }

        Screen.fullScreen = false;
    }

    void nextM()
    {
        // The speed is T, about 3.3 units/s.
        iTween.MoveTo(GameObject.Find("Truck"),iTween.Hash("x",9.58f,"y",-0.82f,"speed",1 * T, "easetype" , iTween.EaseType.linear));
        // Truck and camera head for the same x at the same speed, so the camera keeps pace; only
        // the camera's tween carries the truckF callback.
        iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.58f,"y",0f,"speed",1 * T, "easetype" , iTween.EaseType.linear,
            "oncomplete","truckF","oncompletetarget",gameObject));
    }

    void truckF()
    {
        // At half speed, the 19.19 − 9.58 = 9.61 units take about 9.61 / 1.67 ≈ 5.8 s before charM
        // runs.
        iTween.MoveTo(GameObject.Find("Truck"),iTween.Hash("x",19.19f,"y",-0.82f,"speed",0.5f * T, "easetype" , iTween.EaseType.linear,
            "oncomplete","charM" ,"oncompletetarget",gameObject));
    }

    void charM()
    {
        // The character, title and tyres then arrive one after another, each on a fixed 0.3 s time
        // rather than a speed.
        iTween.MoveTo(GameObject.Find("Char"), iTween.Hash("x",7.560987f,"y",-1.169164f,"time",0.3f,"easetype" , iTween.EaseType.linear,
            "oncomplete","titleM","oncompletetarget",gameObject));
    }

    void titleM()
    {
        iTween.MoveTo(GameObject.Find("Title"),iTween.Hash("x",11.82813f,"y",0.3811287f,"time",0.3f,"easetype" , iTween.EaseType.easeInCubic,
            "oncomplete","tTyresBM","oncompletetarget",gameObject));
    }

    void tTyresBM()
    {
        iTween.MoveTo(GameObject.Find("Tyres"),iTween.Hash("x",13.13f,"y",-1.98f,"time",0.3f,"easetype" , iTween.EaseType.easeInCubic,
            "oncomplete","BtnsM","oncompletetarget",gameObject));
    }

    void BtnsM()
    {

        iTween.MoveTo(GameObject.Find("PlayBtn"), iTween.Hash("x" , 11.82813f , "y" , -1.78f , "time" , 0.5f , "delay" , 0.2f , "easetype" , iTween.EaseType.easeInCubic));

        iTween.MoveTo(GameObject.Find("RateBtn"),iTween.Hash("x",10.73f,"y",-2.53f,"time",0.5f,"delay", 0.4f, "easetype" , iTween.EaseType.easeInCubic));

        iTween.MoveTo(GameObject.Find("MoreBtn"), iTween.Hash("x" , 12.92f , "y" , -2.53f ,"time" , 0.5f , "delay" , 0.6f , "easetype" , iTween.EaseType.easeInCubic));
    }

    void playBtn()
    {
        // Play is ignored while the exit dialog flag is set; otherwise scene1 is raised and build
        // index 1 is loaded.
        if(!GameManager.Instance.b_ExitDialogEnable)
        {
            GameManager.Instance.scene1 = true;
            Application.LoadLevel(1);
        }
    }

    void rateBtn()
    {
        TsAdsManager.RateUs();
    }

    void moreBtn()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void StartMenuObjects()
    {
        iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("x",0f,
            "y",-0.82f,
            "speed",1  * T,
            "easetype", iTween.EaseType.linear,
            "oncomplete", "nextM",
            "oncompletetarget", gameObject));
        for (int i = 1; i <= 2; i++)
        {
            // Tyre1 and Tyre2 each turn by −1080° (three full turns) on z, repeated by the loop
            // type.
            iTween.RotateAdd(GameObject.Find("Tyre" + i), iTween.Hash("z", -1080f, //Angle of subject
            "loopType", iTween.LoopType.loop,
            "speed",200 ,
            "easeType", iTween.EaseType.linear));

        }
    }

}
