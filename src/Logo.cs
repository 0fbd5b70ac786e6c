using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the logo on the first menu entry, then brings the menu in as later entries do.
/// </summary>
public class Logo : MonoBehaviour {

    public void StartLogo()
    {
        StartCoroutine(logoShow());
    }

    IEnumerator logoShow()
    {
        GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(2f);
        GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("MainMenu").transform.position = new Vector2(0, 0);
        GameObject.Find("MainMenu").GetComponent<MainMenu>().StartMenuObjects();
    }
}
