/*
 * Replaces each listed renderer's materials with desaturated copies matched by name, then sets
 * Desaturated to true.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.BattleMap
{
	public class RendererDesaturator : MonoBehaviour
	{
		[SerializeField]
		private Material[] _desaturateMaterials;

		[SerializeField]
		private Renderer[] _renderers;

		public bool Desaturated { get; private set; }

		public void Desaturate()
		{
			Dictionary<string, Material> materialsByName = new Dictionary<string, Material>();
			foreach (Material material in _desaturateMaterials)
			{
				// A later material with the same name overwrites an earlier one.
				materialsByName[material.name] = material;
			}
			foreach (Renderer renderer in _renderers)
			{
				Material[] newMaterials = new Material[renderer.materials.Length];
				for (int j = 0; j < renderer.materials.Length; j++)
				{
					// renderer.materials returns instanced materials named "X (Instance)", so
					// "Rock (Instance)" becomes the lookup key "Rock_dst". Slots with no match
					// keep their current material and log a warning.
					string key = renderer.materials[j].name.Replace(" (Instance)", "_dst");
					if (!materialsByName.ContainsKey(key))
					{
						newMaterials[j] = renderer.materials[j];
						Debug.LogWarning("RendererDesaturator: No material with name " + key);
					}
					else
					{
						// Each slot gets its own copy, so later changes to it leave the source
						// asset untouched.
						newMaterials[j] = Object.Instantiate(materialsByName[key]);
					}
				}
				renderer.materials = newMaterials;
			}
			Desaturated = true;
		}
	}
}
