/*
 * Clickable scenery effect that spawns a short-lived copy of a prefab each time it is selected,
 * then ignores further clicks until a cooldown passes. Awake places the object at a subclass-given
 * local position and adds a box collider, giving the base ContainsPoint something to hit. Init
 * must supply the root for spawned copies before Select runs. Select loads the prefab lazily,
 * instantiates and activates a copy, attaches a SelfDestroyer with the subclass delay, starts the
 * cooldown and plays the click sound if one is named. SummerFountain supplies the numbers and uses
 * a nearby SelectEffect object as its prefab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Sh.ResourceLoading;
using Sh.Utils.Log;
using Sh.VisualEffects;

namespace Sh.Location
{
    public abstract class SpawnPrefabInteractiveObject : CustomizeCastleInteractiveObject
    {
        protected abstract Vector3 Position { get; }
        protected abstract Vector3 ColliderSize { get; }
        protected abstract float DestroyDelay { get; }
        protected abstract float Cooldown { get; } 
        protected abstract string ClickSound { get; }
        
        private GameObject _prefab;
        private Transform _root;
        private bool _disabledByCooldown = false;

        protected abstract GameObject LoadPrefab();

        protected override void Awake()
        {
            base.Awake();
            Transform tr = transform;
            tr.localRotation = Quaternion.identity;
            tr.localPosition = Position;
            
            BoxCollider col = gameObject.AddComponent<BoxCollider>();
            col.size = ColliderSize;
        }

        public override void Select()
        {
            if (_disabledByCooldown)
                return;
            
            if (_prefab == null) 
                _prefab = LoadPrefab();

            // The prefab is looked up once and cached. SetActive(true) makes the copy active even
            // if the source object was inactive.
            GameObject go = Instantiate(_prefab, _root.transform);
            go.gameObject.SetActive(true);
            SelfDestroyer destroyer = go.AddComponent<SelfDestroyer>();
            destroyer.SetDelay(DestroyDelay);
            SetCooldown(Cooldown);

            if (!string.IsNullOrEmpty(ClickSound))
                Main.Instance.Audio.Play3DSound(ClickSound, transform.position, 40f);
        }

        private void SetCooldown(float cooldown)
        {
            // The flag is set before the coroutine starts. With SummerFountain's Cooldown of 1,
            // any click within one second of a spawn does nothing.
            _disabledByCooldown = true;
            StartCoroutine(WaitForCooldown(cooldown));
        }
        
        private IEnumerator WaitForCooldown(float cooldown)
        {
            yield return new WaitForSeconds(cooldown);
            _disabledByCooldown = false;
        }

        public void Init(Transform root)
        {
            _root = root;
        }
    }

    public class SummerFountain : SpawnPrefabInteractiveObject
    {
        protected override Vector3 Position => new Vector3(21, 32.5f, 3);
        protected override Vector3 ColliderSize => new Vector3(10, 3, 10);
        protected override float DestroyDelay => 6;
        protected override float Cooldown => 1;
        protected override string ClickSound => "UI_Castle_Watersplash";

        protected override GameObject LoadPrefab()
        {
            // Looks up SelectEffect among the children of this object's parent. The background
            // loader parents the fountain under Background_Castle, so that is where SelectEffect
            // is found.
            return transform.parent.Find("SelectEffect").gameObject;
        }
    }
}
