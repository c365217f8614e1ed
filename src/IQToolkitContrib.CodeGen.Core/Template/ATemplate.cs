/*
 * Provides a Spark view base class with simple English plural and singular suffix rules that
 * templates can call while rendering names.
 */
using System;
using Spark;

namespace IQToolkitContrib.CodeGen.Core.Template
{
	/// <summary>
	/// Derive all spark based template generator classes from this class
	/// </summary>
	public abstract class ATemplate : AbstractSparkView
	{
		/// <summary>
		/// Checks suffixes case-insensitively in order; e.g. "Box" gives "Boxes", "City" gives
		/// "Cities", and an empty name gives "s".
		/// </summary>
		public string Plural(string name)
		{
			if (name.EndsWith("x", StringComparison.InvariantCultureIgnoreCase) ||
				name.EndsWith("ch", StringComparison.InvariantCultureIgnoreCase) ||
				name.EndsWith("ss", StringComparison.InvariantCultureIgnoreCase))
				return name + "es";

			if (name.EndsWith("y", StringComparison.InvariantCultureIgnoreCase))
				return name.Substring(0, name.Length - 1) + "ies";

			if (!name.EndsWith("s", StringComparison.InvariantCultureIgnoreCase))
				return name + "s";

			// Names already ending in s, such as "Status", are returned unchanged.
			return name;
		}

		//for now we only handle pluralize appropriately
		public string Singular(string name)
		{
			if (name.EndsWith("es", StringComparison.InvariantCultureIgnoreCase))
			{
				// Strips "es" only when the remainder ends in x, ch or ss, so "Boxes" gives "Box"
				// while "Horses" falls through to give "Horse".
				string tname = name.Substring(0, name.Length - 2);
				if (tname.EndsWith("x", StringComparison.InvariantCultureIgnoreCase) ||
				tname.EndsWith("ch", StringComparison.InvariantCultureIgnoreCase) ||
				tname.EndsWith("ss", StringComparison.InvariantCultureIgnoreCase))
					return tname;
			}

			if (name.EndsWith("ies", StringComparison.InvariantCultureIgnoreCase))
				return name.Substring(0, name.Length - 3) + "y";

			// The ss guard keeps "Class" intact.
			if (name.EndsWith("s", StringComparison.InvariantCultureIgnoreCase) &&
				!name.EndsWith("ss", StringComparison.InvariantCultureIgnoreCase))
				return name.Substring(0, name.Length - 1);

			return name;
		}
	}
}
