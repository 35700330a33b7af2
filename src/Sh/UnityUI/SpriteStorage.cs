/*
 * Looks up sprites listed in the Inspector by id, using a linear scan. The first matching entry
 * wins, and when none matches the method logs a warning and returns null.
 */
using System;
using System.Collections.Generic;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
public class SpriteStorage : MonoBehaviour
{
        [Serializable]
        public struct SpriteData
        {
            public string id;
            public Sprite sprite;
        }


        [SerializeField]
        private List<SpriteData> sprites;

        public Sprite GetSprite(string id)
        {
            foreach (var spriteData in sprites)
            {
                // An entry with an empty id matches on the sprite's own name instead, so sprites
                // can be listed without typing an id.
                if (spriteData.id == id || 
                    string.IsNullOrEmpty(spriteData.id) && id == spriteData.sprite.name)
                {
                    return spriteData.sprite;
                }
            }
            Logger.Warning("can't find sprite with id " + id);
            return null;
        }

}
}
