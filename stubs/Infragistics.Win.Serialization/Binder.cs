// Stand-in for the suite's Infragistics.Win.Serialization namespace, which can't be had here;
// written only from how this project's code calls it.
using System;
using System.Runtime.Serialization;

namespace Infragistics.Win.Serialization
{
	// Binds the types a formatter wrote for an Appearance (and its font data, margins, ...) back to the types
	// of this assembly, whatever assembly name was written; other types are left to the formatter.
	public class Binder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			return typeof(Binder).Assembly.GetType(typeName, false);
		}
	}
}
