/*
 * Base for portrait caches that keep textures by id and free them after a delay once no user holds
 * the cache. Retain and Release keep a reference count. When the count drops to zero, a coroutine
 * on Main waits 5 seconds, then destroys and clears every cached texture unless a Retain came
 * first.
 */
using UnityEngine;
using System.Collections;
using Sh;
using Sh.ServerInteraction;
using System;
using System.Collections.Generic;

namespace Sh
{
    public abstract class PortraitsCollectionBase
    {
        int _refCount;
        IEnumerator _cleanDelayedCoroutine;

        public abstract void UnsubscribeFromLoadPhoto(Action<Texture2D> callback);
        public abstract Texture LoadPhoto(string facebookId, Action<Texture2D> callback);
        protected readonly Dictionary<string, Texture2D> Portraits = new Dictionary<string, Texture2D>();
        
        /// <summary>
        /// The account type is not used; every call returns the Facebook singleton.
        /// </summary>
        public static PortraitsCollectionBase Get(AccountType accountType)
        {
            return FacebookPortraitsCollection.Instance;
        }

        protected PortraitsCollectionBase()
        {
        }

        protected virtual IEnumerator CleanDelayedCoroutine()
        {
            yield return new WaitForSeconds(5.0f);

            if (_refCount > 0)
            {
                yield break;
            }

            foreach (var portrait in Portraits)
            {
                UnityEngine.Object.Destroy(portrait.Value);
            }

            Portraits.Clear();
            _cleanDelayedCoroutine = null;
            // Resetting to zero also clears a negative count left by extra Release calls.
            _refCount = 0;
        }

        public void Retain()
        {
            _refCount++;

            if (_cleanDelayedCoroutine != null)
            {
                Main.Instance.StopCoroutine(_cleanDelayedCoroutine);
                _cleanDelayedCoroutine = null;
            }
        }

        /// <summary>
        /// Example: Retain, Retain, Release leaves the count at 1 and schedules nothing. Another
        /// Release makes it 0 and schedules cleanup, and a Retain within 5 seconds stops it and
        /// keeps the portraits. Without Main.Instance the coroutine is stored but never started.
        /// </summary>
        public void Release()
        {
            _refCount--;

            if (_refCount > 0)
            {
                return;
            }

            _cleanDelayedCoroutine = CleanDelayedCoroutine();

            if (Main.Instance != null)
            {
                Main.Instance.StartCoroutine(_cleanDelayedCoroutine);
            }
        }
    }
}
