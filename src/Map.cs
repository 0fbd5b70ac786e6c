using UnityEngine;

/// <summary>
/// The scene between stages: opens the stage whose GameManager flag is set.
/// </summary>
public class Map : MonoBehaviour {

    void Start()
    {
        if (GameManager.Instance.scene1)
        {
            Application.LoadLevel(6);
        }
        else if (GameManager.Instance.scene2)
        {
            Application.LoadLevel(2);
        }
        else if (GameManager.Instance.scene3)
        {
            Application.LoadLevel(3);
        }
        else if (GameManager.Instance.scene4)
        {
            Application.LoadLevel(4);
        }
    }
}
