// Stand-in for 2D Toolkit's sprite (tk2dSprite) and sprite collection: a small working
// replacement with only the members the scripts call. The art is a list of sprite names; the
// sprite keeps the id of the one it shows, its colour and its sorting order.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
    public List<string> spriteNames = new List<string>();

    public int GetSpriteIdByName(string name)
    {
        int id = spriteNames.IndexOf(name);
        if (id < 0) Debug.Log("Sprite \"" + name + "\" is not in the collection.");
        return id;
    }
}

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f, 1f);
    public int SortingOrder;
    public tk2dSpriteCollectionData Collection;
    public int spriteId;

    public string CurrentSpriteName
    {
        get { return Collection != null && spriteId >= 0 && spriteId < Collection.spriteNames.Count ? Collection.spriteNames[spriteId] : null; }
    }

    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }
}
