/*
 * Loads Facebook profile pictures as textures through the Graph API and caches them by Facebook id
 * in the base class's shared portraits dictionary. A request starts only when the id is not cached
 * and the callback is not already waiting. The result is stored and passed to the callback if it
 * is still subscribed. Unsubscribing or the delayed cleanup removes callbacks, so late results are
 * only cached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using Sh.ServerInteraction;
using UnityEngine;

namespace Sh
{
    class FacebookPortraitsCollection : PortraitsCollectionBase
    {
        static FacebookPortraitsCollection _instance;

        readonly HashSet<Action<Texture2D>> _textureLoadedCallbacks = new HashSet<Action<Texture2D>>();

        FacebookPortraitsCollection()
        {
        }

        public static FacebookPortraitsCollection Instance { get { return _instance ?? (_instance = new FacebookPortraitsCollection()); } }

        public override void UnsubscribeFromLoadPhoto(Action<Texture2D> callback)
        {
            _textureLoadedCallbacks.Remove(callback);
        }

        protected override IEnumerator CleanDelayedCoroutine()
        {
            yield return base.CleanDelayedCoroutine();
            // Runs after the base cleanup ends, whether or not it destroyed the portraits, so
            // responses still in flight afterwards invoke no callback.
            _textureLoadedCallbacks.Clear();
        }

        /// <summary>
        /// For example, id "123" with the default arguments gives
        /// "/123/picture?g&amp;width=64&amp;height=64".
        /// </summary>
        static string GetPictureQuery(string facebookId, int width = 64, int height = 64, string type = null, bool onlyUrl = false)
        {
            var mediaParams = "&width=" + width;
            mediaParams += "&height=" + height;
            mediaParams += type != null ? "&type=" + type : string.Empty;
            mediaParams += onlyUrl ? "&redirect=false" : string.Empty;

            var picPath = string.Format("/{0}/picture", facebookId);

            if (mediaParams != string.Empty)
            {
                picPath = picPath + "?g" + mediaParams;
            }

            return picPath;
        }

        /// <summary>
        /// Returns a cached texture at once; otherwise returns null and, when a request starts,
        /// delivers the texture later through the callback. A failed load caches null, so later
        /// calls for that id return null without a new request.
        /// </summary>
        public override Texture LoadPhoto(string facebookId, Action<Texture2D> callback)
        {
            if (Portraits.ContainsKey(facebookId))
            {
                return Portraits[facebookId];
            }

            // The set holds each delegate once, so a callback already waiting for a load starts no
            // second request.
            if (!_textureLoadedCallbacks.Add(callback))
            {
                return null;
            }

            if (FB.IsInitialized == false)
            {
                return null;
            }

            var picPath = GetPictureQuery(facebookId);
            FB.API(picPath, HttpMethod.GET, delegate(IGraphResult result)
            {
                if (result.Texture != null)
                {
                    Portraits[facebookId] = result.Texture;
                    if (_textureLoadedCallbacks.Contains(callback))
                    {
                        callback(result.Texture);
                    }
                }
                else
                {
                    Portraits[facebookId] = null;
                }

                _textureLoadedCallbacks.Remove(callback);
            });

            return null;
        }
    }
}
