using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using Infragistics.Win.SupportDialogs.FilterUIProvider;
using Infragistics.Win.SupportDialogs.RibbonCustomizationProvider;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Infragistics.Win.SupportDialogs.Tests
{
	/// <summary>
	/// Tests begin behind the licence check: the four licensed types are marked, in LicenseManager's own cache of
	/// providers, as types with no licence provider, so their constructors go on with a null licence.
	/// </summary>
	internal static class Licensing
	{
		internal static readonly Type[] LicensedTypes =
		{
			typeof(UltraGridFilterUIProvider),
			typeof(UltraRibbonCustomizationProvider),
			typeof(RibbonCustomizationControl),
			typeof(QATCustomizationControl),
		};

		private static Hashtable Providers
		{
			get { return (Hashtable)typeof(LicenseManager).GetField("s_providers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
		}

		internal static void BeginBehindCheck()
		{
			lock (typeof(LicenseManager))
			{
				Hashtable table = Providers;
				if (table == null)
				{
					table = new Hashtable();
					typeof(LicenseManager).GetField("s_providers", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, table);
				}
				foreach (Type type in LicensedTypes)
					table[type] = null;
			}
		}

		internal static void EndBehindCheck()
		{
			Hashtable table = Providers;
			if (table != null)
				foreach (Type type in LicensedTypes)
					table.Remove(type);
		}
	}

	public class LicenceTests
	{
		[Fact]
		public void EachLicensedTypeRefusesConstructionWithoutALicence()
		{
			Licensing.EndBehindCheck();
			try
			{
				Assert.Throws<LicenseException>(() => new UltraGridFilterUIProvider());
				Assert.Throws<LicenseException>(() => new UltraRibbonCustomizationProvider());
				Assert.Throws<LicenseException>(() => new RibbonCustomizationControl());
				Assert.Throws<LicenseException>(() => new QATCustomizationControl());
			}
			finally
			{
				Licensing.BeginBehindCheck();
			}
		}
	}
}
