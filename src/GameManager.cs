using UnityEngine;

/// <summary>
/// Holds the state the scenes share. One instance lives for the whole run: it is made on first use
/// and kept across scene loads.
/// </summary>
public class GameManager : MonoBehaviour {

    static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("GameManager").AddComponent<GameManager>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }

    public bool b_IsFirstTime;
    public bool b_ExitDialogEnable;
    // The stage that the between-stages scene opens next.
    public bool scene1, scene2, scene3, scene4;
    public bool weld1, weld2, weld3, weldAll;
    public int pump;
    public bool hammer1, hammer2, hammer3, hammer4;
    public int stickers;
    public int light;
    public bool decos1, decos2, decos3, decosAll;
}
