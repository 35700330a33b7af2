/*
 * Reuses GameObjects made by a factory the caller supplies. Init must run first: it stores the
 * factory and can pre-create inactive objects. Get takes an object from the unused stack or builds
 * a new one, and Release parents it back under the root and deactivates it. Handed-out objects are
 * kept in a list and idle ones in a stack, and Clear destroys both sets.
 */
using System;
using System.Collections.Generic;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Units
{
	public class GameObjectPool
	{
		private string _name;
		private Transform _root;
		private Func<GameObject> _instantiator;
		
		private readonly List<GameObject> _used = new List<GameObject>();
		private readonly Stack<GameObject> _unused = new Stack<GameObject>();

		public void Init(Func<GameObject> instantiator, int preloadCount = 0, string name = "N/A", Transform root = null)
		{
			if (instantiator == null)
			{
				throw new ArgumentNullException("instantiator");
			}
			_instantiator = instantiator;
			_name = name;
			_root = root;

			for (var i = 0; i < preloadCount; i++)
			{
				MakeUnused(CreateNew());
			}
		}

		public GameObject Get(bool activate = true)
		{
			if (_unused.Count > 0)
			{
				var go = _unused.Pop();
				// A pooled object that was destroyed compares equal to null in Unity, so it is
				// dropped. A new object is then built without checking the rest of the stack.
				if (go != null)
				{
					if (activate)
					{
						go.SetActive(true);
					}

					_used.Add(go);
					return go;
				}
			}
			
			var newGO = CreateNew();
			if (activate)
			{
				newGO.SetActive(true);
			}
			_used.Add(newGO);
			return newGO;
		}

		private GameObject CreateNew()
		{
			var go = _instantiator();
			if (go == null)
			{
				throw new Exception($"GameObjectPool({_name}): instantiator func failed to instantiate effect");
			}
			return go;
		}

		public void Release(GameObject go)
		{
			// Only objects currently handed out by Get are accepted, so releasing the same object
			// twice just logs a warning.
			if (!_used.Contains(go))
			{
				Logger.Warning($"GameObjectPool({_name}): failed to release effect, object doesn't exists");
				return;
			}

			// The entry is removed before the null check, so a destroyed instance does not stay in
			// the used list.
			_used.Remove(go);
			
			if (go == null)
			{
				Logger.Warning($"GameObjectPool({_name}): object instance was already destroyed, fix it!");
				return;
			}
			
			MakeUnused(go);
		}

		private void MakeUnused(GameObject go)
		{
			go.transform.SetParent(_root);
			go.SetActive(false);
			_unused.Push(go);
		}

		public void Clear()
		{
			foreach (var useObject in _used)
			{
				if (useObject != null)
				{
					UnityEngine.Object.Destroy(useObject);
				}
			}
			_used.Clear();

			foreach (var unusedObject in _unused)
			{
				if (unusedObject != null)
				{
					UnityEngine.Object.Destroy(unusedObject);
				}
			}
			_unused.Clear();
			_root = null;
		}
	}
}
