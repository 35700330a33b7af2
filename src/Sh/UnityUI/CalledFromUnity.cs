/*
 * Marker attribute that can be placed only on methods.
 */
using System;

namespace Sh.UnityUI
{
	[AttributeUsage(AttributeTargets.Method)]
	public class CalledFromUnity : Attribute
	{
	}
}
