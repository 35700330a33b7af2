/*
 * Turns the custom effect components on a GameObject into a byte stream and rebuilds them on
 * another GameObject. Serialize(GameObject) first validates the hierarchy. It then writes each
 * non-default root component as its registered name followed by that component's own data. Before
 * returning the bytes, it reads them back through Deserialize on a temporary object. Deserialize
 * reads name/data records until the stream ends and adds a component of the mapped type for each.
 * RemoveSerializableComponents strips the non-default components, leaving only the allowed Unity
 * types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sh.Utils.Log;
using Spine.Unity;
using UnityEngine;

namespace Sh.VisualEffects
{
	public static class ComponentsSerializer
	{
		/// <summary>
		/// Types are matched exactly with GetType, so subclasses do not count. These are skipped on
		/// the root and are the only types allowed on children.
		/// </summary>
		private static readonly List<Type> AllowedDefaultComponents = new List<Type>
		{
			typeof(Transform),
			typeof(ParticleSystemRenderer),
			typeof(ParticleSystem),
			typeof(MeshFilter),
			typeof(MeshRenderer),
            typeof(SkeletonAnimation),
            typeof(Animator),
			typeof(SpriteRenderer),
			typeof(SkinnedMeshRenderer)
		};
		
		/// <summary>
		/// Two names map to SimpleEffect. Reading either name yields a SimpleEffect, while writing
		/// uses whichever matching key the reverse search finds first.
		/// </summary>
		private static readonly Dictionary<string, Type> ComponentNameToType = new Dictionary<string, Type>
		{
			{"EffectBase", typeof(SimpleEffect)},
			{"SimpleEffect", typeof(SimpleEffect)},
			{"RemoveByTime", typeof(RemoveByTime)},
			{"BulletProjectile", typeof(BulletProjectile)},
			{"LandEffectProjectile", typeof(LandEffectProjectile)},
			{"OutgoingProjectile", typeof(OutgoingProjectile)},
			{"RotateComponent", typeof(RotateComponent)},
			{"StretchableProjectile", typeof(StretchableProjectile)},
			{"FlippableEffect", typeof(FlippableEffect)},
			{"CompositeProjectile", typeof(CompositeProjectile)}
		};

		public static byte[] Serialize(GameObject target)
		{
			ValidateOnlyOneProjectile(target);
			ValidateChildrenComponents(target);
			// GetComponentsInChildren includes the root, so this counts EffectBase components
			// across the whole hierarchy.
			ValidateExactlyOneEffectBase(target);
			
			var memoryStream = new MemoryStream();
			var memoryWriter = new BinaryWriter(memoryStream);
			Serialize(target, memoryWriter);
			// A stream that cannot be read back throws here, so unreadable bytes are never
			// returned.
			TestSerialization(memoryStream.ToArray(), target.name);
			
			return memoryStream.ToArray();
		}

		private static void ValidateOnlyOneProjectile(GameObject target)
		{
			var projectiles = target.GetComponentsInChildren<IProjectile>();
			if (projectiles.Length > 1)
			{
				throw new Exception("'" + target.name + "' has more than one IProjectile");
			}
		}

		private static void ValidateExactlyOneEffectBase(GameObject target)
		{
			var effects = target.GetComponentsInChildren<EffectBase>();
			if (effects.Length != 1)
			{
				throw new Exception("'" + target.name + "' has '" + effects.Length 
                    + "' EffectBase components (should be 1)");
			}
		}
		
		private static void ValidateChildrenComponents(GameObject target)
		{
			var childCount = target.transform.childCount;
			for (var i = 0; i < childCount; i++)
			{
				// Every component on each child and its descendants must be an allowed default
				// type; the root itself is not checked here.
				var components = target.transform.GetChild(i).GetComponentsInChildren<Component>();
				foreach (var component in components)
				{
					if (!AllowedDefaultComponents.Contains(component.GetType()))
					{
						throw new Exception("Some child  of '" + target.name 
						    + "' has unsupported component '" + component.GetType().Name + "'");
					}
				}
			}
		}

		private static void TestSerialization(byte[] bytes, string objectName)
		{
			var testTarget = new GameObject();
			try
			{
				if (!Deserialize(testTarget, bytes))
				{
					throw new Exception("Deserialize returned false");
				}
			}
			catch (Exception e)
			{
				throw new Exception("Object '" + objectName + "' is not serialized properly: " + e);
			}
			finally
			{
				// The temporary object is destroyed even when reading fails.
				UnityEngine.Object.DestroyImmediate(testTarget);
			}
		}
		
		public static void Serialize(GameObject target, BinaryWriter writer)
		{
			// Only the root's components are written. Records carry no length prefix, so each
			// component's Deserialize must consume exactly what its Serialize wrote, or the next
			// name will be misread.
			var components = target.GetComponents<Component>();
			foreach (var i in components)
			{
				if (AllowedDefaultComponents.Contains(i.GetType()))
				{
					continue;
				}

				var serializableComponent = i as ISerializableVisualComponent;
				if (serializableComponent == null)
				{
					throw new Exception("component '" + i.GetType().Name +"' is not serializable. object '" + target.name + "'");
				}

				string componentName = null;
				// A reverse lookup by exact type gives the name used in the stream.
				foreach (var pair in ComponentNameToType)
				{
					if (pair.Value == i.GetType())
					{
						componentName = pair.Key;
						break;
					}
				}

				if (componentName == null)
				{
					throw new Exception("Unregistred component: '" + i.GetType().Name + "' in object '" + target.name + "'");
				}
				
				// Write(string) stores a length-prefixed string, which ReadString reads back.
				writer.Write(componentName);
				serializableComponent.Serialize(writer);
			}
		}

		public static void RemoveSerializableComponents(GameObject effect)
		{
			var components = effect.GetComponents<Component>();
			foreach (var i in components)
			{
				if (AllowedDefaultComponents.Contains(i.GetType()))
				{
					continue;
				}
				// The second argument allows destroying components that belong to assets, such as
				// prefabs.
				UnityEngine.Object.DestroyImmediate(i, true);
			}
		}

		public static bool Deserialize(GameObject target, byte[] data)
		{
			try
			{
				using (var memoryStream = new MemoryStream(data))
				{
					var memoryReader = new BinaryReader(memoryStream);
					// Empty data adds nothing and returns true.
					while (memoryReader.BaseStream.Position < memoryReader.BaseStream.Length)
					{
						var name = memoryReader.ReadString();
						if (!ComponentNameToType.ContainsKey(name))
						{
							Sh.Utils.Log.Logger.Error("no registred component with name '" + name + "'");
							// Returning false here leaves any components already added on the
							// target.
							return false;
						}
						var component = target.AddComponent(ComponentNameToType[name]);
						var serializableComponent = component as ISerializableVisualComponent;
						if (serializableComponent == null)
						{
							Sh.Utils.Log.Logger.Error("component with name '" + name + "' is not serializable");
							return false;
						}
						serializableComponent.Deserialize(memoryReader);	
					}
				}
			}
			catch (Exception e)
			{
				// A truncated record, for example, raises an end-of-stream exception that is
				// logged here and reported as false.
				Sh.Utils.Log.Logger.Error("ComponentsSerializer.Deserialize exception: (object " + target.name + ") '" + e + "'");
				return false;
			}
			return true;
		}
	}
}
