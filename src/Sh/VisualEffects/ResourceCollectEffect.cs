/*
 * Animates a batch of resource icons flying along curves from a start point to an end point or
 * target object, then destroys itself. Each SetPoints variant uses the first count CurveMove parts
 * and gives them the resource sprite. It starts each part after a growing random delay and removes
 * the unused parts. The custom-sprite variant uses only the first part. The first part to spawn
 * hooks its move-complete event, so OnHitOrDestroyed subscribers are invoked and cleared on the
 * first arrival, or on destruction if still set. Update destroys the object once it has no
 * children left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;
using Random = UnityEngine.Random;

namespace Sh.VisualEffects
{
    public class ResourceCollectEffect : MonoBehaviour
    {
        /// <summary>
        /// This fixed set of parts caps how many icons can fly.
        /// </summary>
        [SerializeField] private CurveMove[] curveParts;

        private bool _hitInitialized;
        public event Action OnHitOrDestroyed;
        
        public void SetPointsWithCustomSprite(Sprite sprite, 
            Vector2 startPoint, Vector2 endPoint)
        {
            // Needs at least one part. Part 0 shows the given sprite at its native size and starts
            // with no delay.
            curveParts[0].GetComponent<Image>().sprite = sprite;
            curveParts[0].GetComponent<Image>().SetNativeSize();
            StartCoroutine(WaitForSpawn(curveParts[0], 0f, startPoint, endPoint));
            foreach (var part in curveParts.Skip(1))
            {
                part.Remove();
            }
        }

        public void SetPoints(int count, ResourceType? resourceType,
            Vector2 startPoint, Vector2 endPoint)
        {
            // A count above the array length only logs a warning; every part is then used.
            if (count > curveParts.Length)
            {
                Logger.Warning($"Try to show to many parts! Available just {curveParts.Length}");
            }
            var currentIndex = 0;
            var timer = 0f;
            foreach (var curvePart in curveParts)
            {
                if (currentIndex >= count)
                {
                    curvePart.Remove();
                    continue;
                }
                curvePart.GetComponent<Image>().sprite = GetSprite(resourceType);
                // The jitter accumulates. Integer Random.Range excludes the max, so each shift is
                // -5 to 4 per axis, and after three parts the offset can range from -15 to 12.
                startPoint += new Vector2(Random.Range(-5, 5), Random.Range(-5, 5));
                StartCoroutine(WaitForSpawn(curvePart, timer, startPoint, endPoint));
                // The delays are cumulative: each part waits 0 to 0.1 s longer than the one
                // before, so with five parts the last one starts within 0.4 s.
                timer += Random.Range(0f, 0.1f);
                currentIndex++;
            }
        }

        /// <summary>
        /// This is the same as the point version, except the CurveMove is given the end GameObject
        /// instead of a fixed point.
        /// </summary>
        public void SetPoints(int count, ResourceType? resourceType,
            Vector2 startPoint, GameObject endTarget)
        {
            if (count > curveParts.Length)
            {
                Logger.Warning($"Try to show to many parts! Available just {curveParts.Length}");
            }
            var currentIndex = 0;
            var timer = 0f;
            foreach (var curvePart in curveParts)
            {
                if (currentIndex >= count)
                {
                    curvePart.Remove();
                    continue;
                }
                curvePart.GetComponent<Image>().sprite = GetSprite(resourceType);
                startPoint += new Vector2(Random.Range(-5, 5), Random.Range(-5, 5));
                StartCoroutine(WaitForSpawn(curvePart, timer, startPoint, endTarget));
                timer += Random.Range(0f, 0.1f);
                currentIndex++;
            }
        }
        


        private void Update()
        {
            // Destroying the object also runs OnDestroy, which raises the event if no part has
            // arrived yet.
            if (transform.childCount == 0)
            {
                Destroy(gameObject);
            }
        }
        
        private void OnDestroy()
        {
            if (OnHitOrDestroyed != null)
            {
                OnHitOrDestroyed();
                // Clearing the event prevents a second raise, since the hit callback also nulls
                // it.
                OnHitOrDestroyed = null;
            }
        }
        
        private IEnumerator WaitForSpawn(CurveMove part, float timer, Vector2 startPoint, Vector2 endPoint)
        {
            yield return new WaitForSeconds(timer);
            // The position is set before activation, so the part first appears at its jittered
            // start.
            part.transform.position = startPoint;
            part.gameObject.SetActive(true);
            // Each part gets its own random factor between 0.8 and 1.2.
            part.Init(startPoint, endPoint, Random.Range(0.8f, 1.2f));
            TryInitHitCallback(part);
        }
        
        private IEnumerator WaitForSpawn(CurveMove part, float timer, Vector2 startPoint, GameObject endTarget)
        {
            yield return new WaitForSeconds(timer);
            part.transform.position = startPoint;
            part.gameObject.SetActive(true);
            part.Init(startPoint, endTarget, Random.Range(0.8f, 1.2f));
            TryInitHitCallback(part);
        }

        private void TryInitHitCallback(CurveMove part)
        {
            // Only the first part to reach this point subscribes, so later arrivals do not raise
            // the event.
            if (_hitInitialized)
            {
                return;
            }
            part.OnMoveComplete += _ =>
            {
                if (OnHitOrDestroyed != null)
                {
                    OnHitOrDestroyed();
                    OnHitOrDestroyed = null;
                }
            };
            _hitInitialized = true;
        }
        
        private Sprite GetSprite(ResourceType? resourceType)
        {
            // A null resource type selects the happiness icon.
            return resourceType == null
                ? Main.Instance.SpriteStorages.ResourceIcons.GetHappinessIcon()
                : Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resourceType.Value);
        }
    }
}
