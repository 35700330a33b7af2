/*
 * Copies a component onto a destination GameObject by adding a new component of the original's
 * runtime type, then copying its fields and its writable public properties through reflection.
 */
using System.Reflection;
using UnityEngine;

namespace Sh
{
    /**
     * В Unity компоненты не копируются, а перемещаются от одного объекта к другому
     */
    public static class ComponentUtils
    {
        /**
         * Cопирует компонент original на объект destination
         */
        public static T CopyComponent<T>(T original, GameObject destination) where T : Component
        {
            // A null original gives null, and nothing is added to the destination.
            if (original == null)
                return null;

            var type = original.GetType();
            var copy = destination.AddComponent(type);
    
            var fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (var field in fields)
            {
                field.SetValue(copy, field.GetValue(original));
            }
            // The field lookup above does not return private fields declared on base classes, so
            // this loop walks up the hierarchy and stops at the first base type that comes from
            // the assembly defining Component.
            for (var baseType = type.BaseType; baseType != null && baseType.Assembly != typeof(Component).Assembly; baseType = baseType.BaseType)
            {
                foreach (var field in baseType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    field.SetValue(copy, field.GetValue(original));
            }
            
            var properties = type.GetProperties();
            foreach (var prop in properties)
            {
                // name and tag declared by Object or Component are skipped, so the destination's
                // own name and tag are not overwritten.
                if (prop.CanWrite && prop.CanRead
                    && !((prop.Name == "name" || prop.Name == "tag")
                         && (prop.DeclaringType == typeof(UnityEngine.Object) || prop.DeclaringType == typeof(Component))))
                    prop.SetValue(copy, prop.GetValue(original, null), null);
            }
            
            return copy as T;
        }
    }
}
