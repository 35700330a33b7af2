/*
 * Supplies the Unity mesh filters of static flags and of waving flags as two separate sequences.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh
{
    public interface ICustomizeFlagRendererProvider
    {
        IEnumerable<MeshFilter> GetStaticFlags();

        IEnumerable<MeshFilter> GetWavingFlags();
    }
}
