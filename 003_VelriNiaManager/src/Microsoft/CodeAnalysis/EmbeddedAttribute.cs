/*
 * Sealed internal marker attribute with an empty constructor that carries no data.
 */
using System;

namespace Microsoft.CodeAnalysis
{
	internal sealed class EmbeddedAttribute : global::System.Attribute
	{
		public EmbeddedAttribute()
		{
		}
	}
}
