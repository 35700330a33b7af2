/*
 * Keeps a list of sprite entries, each with an id and an offset, in one asset that is loaded from
 * Resources and cached in a static field. Callers get the shared asset through GetInstance, then
 * look up a sprite or its offset by id. A lookup with no match logs a warning and returns null or
 * a zero offset.
 */
using Sh.Utils.Log;
using System;
using System.Collections.Generic;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

[CreateAssetMenu(menuName = "Icons In Text Holder", fileName = "New IconsInTextHolder", order = 351)]
public class IconsInTextHolder : ScriptableObject
{
    const string ResourcesPath = "gui/data/IconsInTextHolder";
    static IconsInTextHolder _instance;

    [Serializable]
    struct SpriteData
    {
        public string id;
        public Sprite sprite;
        public Vector2 offset;
    }

    [SerializeField]
    Material _defaultUIMatierial;

    [SerializeField]
    List<SpriteData> sprites;

    public static IconsInTextHolder GetInstance()
    {
        if (_instance != null)
        {
            return _instance;
        }

        // A failed load is not cached: _instance stays null, so the next call tries the load
        // again.
        IconsInTextHolder tmp = Resources.Load<IconsInTextHolder>(ResourcesPath);
        _instance = tmp;
        return tmp;
    }

    public Sprite GetSprite(string id)
    {
        for(int i = 0; i < sprites.Count; i++)
        {
            // An entry with an empty id is matched by its sprite's name instead. The first
            // matching entry in list order wins.
            if(sprites[i].id == id || (string.IsNullOrEmpty(sprites[i].id) && id == sprites[i].sprite.name))
            {
                return sprites[i].sprite;
            }
        }
        Logger.Warning("GetSprite: can't find sprite with id " + id);
        return null;
    }

    public Vector2 GetOffset(string id)
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            if (sprites[i].id == id || (string.IsNullOrEmpty(sprites[i].id) && id == sprites[i].sprite.name))
            {
                return sprites[i].offset;
            }
        }
        Logger.Warning("GetOffset: can't find sprite with id " + id);
        return Vector2.zero;
    }

    public Material DefaultUIMaterial
    {
        get => _defaultUIMatierial;
    }
}
