using UnityEngine;

/// <summary>
/// Paint stage. Each can held over its panel fills it (Drag); p1B, p2B and p3B mark the panels done,
/// and once all three are, the next button slides in.
/// </summary>
public class Paint : MonoBehaviour {

    bool p1, p2, p3;

    public void downArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow"));
        if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null){ Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());}
        if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null){ Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());}
        GameObject.Find("Arrow").transform.position = new Vector2(pX,pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }

    public void p1B()
    {
        p1 = true;
        nextBtn();
    }

    public void p2B()
    {
        p2 = true;
        nextBtn();
    }

    public void p3B()
    {
        p3 = true;
        nextBtn();
    }

    void nextBtn()
    {
        if (p1 && p2 && p3)
        {
            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.45f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
        }
    }

    void nextScene()
    {
        Application.LoadLevel(7);
    }
}
