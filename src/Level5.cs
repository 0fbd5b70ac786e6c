/*
 * Runs the decoration step on shared GameManager state. Start resets the sticker and light
 * counters to 1 and the three decoration flags to false, hides the Light and Sticker sprites and
 * slides in three option buttons. The tyre option opens a box of eight choices that set the front
 * and back wheel sprites once. The sticker and light options each cycle through five sprites and
 * can be pressed repeatedly. Each option raises its own flag, and Update watches those flags to
 * retire the remaining buttons and bring in NextBtn once.
 */
using UnityEngine;

public class Level5 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Counters start at 1, so the first press of sBtn or lBtn shows frame 2; frame 1 appears
        // only after the count wraps.
        GameManager.Instance.stickers = 1;
        GameManager.Instance.light =  1;

        // Reset on every Start so that flags left true on GameManager.Instance from an earlier
        // visit cannot trigger Update's wrap-up at once.
        GameManager.Instance.decos1 = false;
        GameManager.Instance.decos2 = false;
        GameManager.Instance.decos3 = false;
        GameManager.Instance.decosAll = false;


        GameObject.Find("Light").GetComponent<tk2dSprite>().color = new Color(1.0f , 1.0f , 1.0f , 0.0f);
        GameObject.Find("Sticker").GetComponent<tk2dSprite>().color = new Color(1.0f , 1.0f , 1.0f , 0.0f);

        GameObject.Find("TyreBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("LightBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("StickerBtn").GetComponent<tk2dButton>().enabled = false;

        // The eight tyre choices, Tyre1 to Tyre8, stay disabled until the Box has slid in and
        // tyreBtnsAl runs.
        for(int i = 1 ;i <= 8; i++)
        { 
            GameObject.Find("Tyre" + i).GetComponent<tk2dButton>().enabled = false;
        }

        // Delays of 0.5, 0.6 and 0.7 s with 1 s of travel each. StickerBtn finishes last, at 1.7
        // s, so allBtnsAl enables all three only after every button has arrived.
        iTween.MoveTo(GameObject.Find("TyreBtn"),iTween.Hash("x",-3.835582f,"y",0.8f,"time",1,"delay", 0.5f,"easetype" ,iTween.EaseType.easeInCubic));
        iTween.MoveTo(GameObject.Find("LightBtn"),iTween.Hash("x",-3.835582f,"y",-0.65f,"time",1,"delay", 0.6f,"easetype" ,iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("StickerBtn"),iTween.Hash("x",-3.835582f,"y",-2.09f,"time",1,"delay", 0.7f,"easetype" ,iTween.EaseType.easeInCubic
        ,"oncomplete","allBtnsAl","oncompletetarget",gameObject));
		
		TsAdsManager.ShowAdmobInterstitial();
    }

    void allBtnsAl()
    {
        GameObject.Find("TyreBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("LightBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("StickerBtn").GetComponent<tk2dButton>().enabled = true;
    }

    //------------------------------- Btns -------------------------------

    void tBtn()
    {
        // tBtn is not called in this class. It brings the tyre Box on screen, and the choices
        // become pressable only when it arrives.
        iTween.MoveTo(GameObject.Find("Box"),iTween.Hash("x",3.45f,"y",-0.48f,"time",1,"easetype" ,iTween.EaseType.easeInCubic
        ,"oncomplete","tyreBtnsAl","oncompletetarget",gameObject));
    }

    void tyreBtnsAl()
    {
        for(int i = 1 ;i <= 8; i++)
        {
            GameObject.Find("Tyre" + i).GetComponent<tk2dButton>().enabled = true; 
        }
    }

    /// <summary>
    /// num picks one of eight matching pairs: Tre2 gets "Fornt"+num and Tre3 gets "Back"+num, so 3
    /// gives Fornt3 and Back3. A value outside 1 to 8 changes no sprite, but the box still closes
    /// and the tyre step still counts as done.
    /// </summary>
    void tyres(int num)
    {
        //Fornt
        if(num == 1)
        {
            int spriteId = GameObject.Find("Tre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fornt1");
            GameObject.Find("Tre2").GetComponent<tk2dSprite>().SetSprite(spriteId);

            spriteId = GameObject.Find("Tre3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Back1");
            GameObject.Find("Tre3").GetComponent<tk2dSprite>().SetSprite(spriteId);
        }

        if(num == 2)
        {
            int spriteId = GameObject.Find("Tre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fornt2");
            GameObject.Find("Tre2").GetComponent<tk2dSprite>().SetSprite(spriteId);

            spriteId = GameObject.Find("Tre3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Back2");
            GameObject.Find("Tre3").GetComponent<tk2dSprite>().SetSprite(spriteId);
        }

        if(num == 3)
        {
            int spriteId = GameObject.Find("Tre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fornt3");
            GameObject.Find("Tre2").GetComponent<tk2dSprite>().SetSprite(spriteId);

            spriteId = GameObject.Find("Tre3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Back3");
            GameObject.Find("Tre3").GetComponent<tk2dSprite>().SetSprite(spriteId);
        }

        if(num == 4)
        {
            int spriteId = GameObject.Find("Tre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fornt4");
            GameObject.Find("Tre2").GetComponent<tk2dSprite>().SetSprite(spriteId);

            spriteId = GameObject.Find("Tre3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Back4");
            GameObject.Find("Tre3").GetComponent<tk2dSprite>().SetSprite(spriteId);
        }

        if(num == 5)
        {
            int spriteId = GameObject.Find("Tre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fornt5");
            GameObject.Find("Tre2").GetComponent<tk2dSprite>().SetSprite(spriteId);

            spriteId = GameObject.Find("Tre3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Back5");
            GameObject.Find("Tre3").GetComponent<tk2dSprite>().SetSprite(spriteId);
        }
        
        if(num == 6)
        {
            int spriteId = GameObject.Find("Tre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fornt6");
            GameObject.Find("Tre2").GetComponent<tk2dSprite>().SetSprite(spriteId);

            spriteId = GameObject.Find("Tre3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Back6");
            GameObject.Find("Tre3").GetComponent<tk2dSprite>().SetSprite(spriteId);
        }

        if(num == 7)
        {
            int spriteId = GameObject.Find("Tre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fornt7");
            GameObject.Find("Tre2").GetComponent<tk2dSprite>().SetSprite(spriteId);

            spriteId = GameObject.Find("Tre3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Back7");
            GameObject.Find("Tre3").GetComponent<tk2dSprite>().SetSprite(spriteId);
        }

        if(num == 8)
        {
            int spriteId = GameObject.Find("Tre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fornt8");
            GameObject.Find("Tre2").GetComponent<tk2dSprite>().SetSprite(spriteId);

            spriteId = GameObject.Find("Tre3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Back8");
            GameObject.Find("Tre3").GetComponent<tk2dSprite>().SetSprite(spriteId);
        }

        // Box and TyreBtn leave together. decos1 is set in tyreBool only after TyreBtn's 1 s exit,
        // so Update cannot start the wrap-up before that tween ends.
        iTween.MoveTo(GameObject.Find("Box"),iTween.Hash("x",7.15f,"y",-0.48f,"time",1,"easetype" ,iTween.EaseType.easeOutCirc));
        iTween.MoveTo(GameObject.Find("TyreBtn"),iTween.Hash("x",-6.53f,"y",0.8f,"time",1,"easetype" ,iTween.EaseType.easeOutCirc
        ,"oncomplete","tyreBool","oncompletetarget",gameObject));

        // TyreBtn and all eight choices are disabled here, and nothing in this class enables them
        // again, so the tyre is picked once per visit.
        GameObject.Find("TyreBtn").GetComponent<tk2dButton>().enabled = false;

        for(int i = 1 ;i <= 8; i++)
        { 
            GameObject.Find("Tyre" + i).GetComponent<tk2dButton>().enabled = false;
        }

        // All three options reuse the one TaskParticle: it moves to a per-option local position,
        // then its particles and sound are replayed.
        GameObject.Find("TaskParticle").transform.localPosition = new Vector3(0.78f, -2.2f, 0f);
        GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
    }

    void tyreBool()
    {
        GameManager.Instance.decos1 = true;
    }

    void sBtn()
    {
        // Cycles 1→2→3→4→5→1: at 5 it wraps to 1, otherwise it increments, so the name built below
        // runs from Sticker1 to Sticker5.
        if(GameManager.Instance.stickers == 5)
        {
            GameManager.Instance.stickers = 1;
        }
        else
        {
            GameManager.Instance.stickers++;
        }

        GameObject.Find("TaskParticle").transform.localPosition = new Vector3(0.9f, -1.21f, 0f);
        GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();

        int spriteId = GameObject.Find("Sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Sticker" + GameManager.Instance.stickers);
        GameObject.Find("Sticker").GetComponent<tk2dSprite>().SetSprite(spriteId);
        // Alpha 1 makes the Sticker visible after Start hid it.
        GameObject.Find("Sticker").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        
        GameManager.Instance.decos2 = true;
    }

    void lBtn()
    {
        // Same five-step cycle as sBtn, giving Light1 to Light5.
        if(GameManager.Instance.light == 5)
        {
            GameManager.Instance.light = 1;
        }
        else
        {
            GameManager.Instance.light++;
        }
       GameObject.Find("TaskParticle").transform.localPosition = new Vector3(-0.22f, 0.29f, 0f);
        GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
		
        int spriteId = GameObject.Find("Light").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Light" +  GameManager.Instance.light);
        GameObject.Find("Light").GetComponent<tk2dSprite>().SetSprite(spriteId);
        GameObject.Find("Light").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        GameManager.Instance.decos3 = true;
    }

    void nextScene()
    {
        TsAdsManager.InitializeAdmobInterstitial();
        
        Application.LoadLevel(8);

        Debug.Log("ABCD");
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame. decosAll is set true inside the block, so the buttons are retired
        // and NextBtn is sent in once, even though all three flags stay true.
        if(GameManager.Instance.decosAll == false && GameManager.Instance.decos1 == true && GameManager.Instance.decos2 == true && GameManager.Instance.decos3 == true)
        {
            // Light and sticker buttons are disabled before they slide out, so they take no
            // presses while leaving.
            GameObject.Find("LightBtn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("StickerBtn").GetComponent<tk2dButton>().enabled = false;

            iTween.MoveTo(GameObject.Find("LightBtn"),iTween.Hash("x",-6.53f,"y",-0.65f,"time",1,"delay", 0.1f,"easetype" ,iTween.EaseType.easeOutCirc));
            iTween.MoveTo(GameObject.Find("StickerBtn"),iTween.Hash("x",-6.53f,"y",-2.09f,"time",1,"delay", 0.2f,"easetype" ,iTween.EaseType.easeOutCirc));

            iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",3.45f,"y",0,"time",0.5f,"easetype" ,iTween.EaseType.easeInCubic ));

            GameManager.Instance.decosAll = true;
        }
    }
}
