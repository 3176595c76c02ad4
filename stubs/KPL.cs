// Stand-in for the KPL runtime's attributes and array helper, written from this program's calls.
using System;

namespace KPL.Extensibility
{
	/// <summary>Marks the method the KPL host ran at program end.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class CleanupAttribute : Attribute
	{
	}

	/// <summary>Marks the method the KPL host started the program with.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class EntryPointMethodAttribute : Attribute
	{
	}
}

namespace KPL.Core.Libraries
{
	public static class RuntimeHelper
	{
		/// <summary>A 1-based array of the given length whose every slot holds a new instance of the type.</summary>
		public static Array CreateArray(Type type, int[] lengths)
		{
			Array array = Array.CreateInstance(type, lengths, new int[] { 1 });
			for (int i = 1; i <= lengths[0]; i++)
			{
				array.SetValue(Activator.CreateInstance(type), i);
			}
			return array;
		}
	}
}
