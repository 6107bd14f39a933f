using System.Reflection;

[assembly: AssemblyCompany(AssemblyVersion.Company)]
[assembly: AssemblyProduct(AssemblyRef.AssemblyProduct)]
[assembly: AssemblyCopyright(AssemblyVersion.CopyrightYears)]
[assembly: AssemblyTrademark(AssemblyVersion.Trademark)]
[assembly: AssemblyCulture("")]
[assembly: AssemblyConfiguration(AssemblyRef.Configuration)]

[assembly: AssemblyVersion(AssemblyVersion.Version)]
[assembly: AssemblyFileVersion(AssemblyVersion.Version)]

[assembly: AssemblyTitle(AssemblyRef.AssemblyDescriptionBase + (AssemblyRef.ProductTitleSuffix == "" ? "" : ": " + AssemblyRef.ProductTitleSuffix))]

internal class AssemblyRef {
    /// <summary>
    /// An empty ProductTitleSuffix keeps the ": " part out of AssemblyTitle.
    /// </summary>
    internal const string
        AssemblyPrefix = "Fensarix",
        AssemblyName = AssemblyProduct + ".v" + AssemblyVersion.VersionMajorMinor,
        AssemblyProduct = AssemblyPrefix + ".Win.SupportDialogs",
        AssemblyDescriptionBase = "Infragistics support dialogs library",
        Configuration = AssemblyVersion.BuildConfig,
        ProductTitleSuffix = "";
    /// <summary>
    /// A full strong-name reference. Its version and token must match the referenced assembly or it
    /// won't bind.
    /// </summary>
    public const string Design = AssemblyPrefix + ".Win.v" + AssemblyVersion.VersionMajorMinor + ".Design, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken;
    public const string BaseResourceName = "Infragistics.Win.SupportDialogs.strings";
}

internal class AssemblyVersion {
    internal const string Company = "Infragistics, Inc.";
    internal const string CopyrightYears = "Copyright (c) 2001-2017";
    internal const string Trademark = "Infragistics is a registered trademark of " + Company;
    internal const string
        MajorMinor = "17.2",
        VersionBase = MajorMinor + ".",
        Revision = "20172.2115";
    /// <summary>
    /// Yields "17.2.20172.2115", used for both the assembly and file version. Each of the four
    /// parts must stay within 0 to 65534 for AssemblyVersion, which 20172 does.
    /// </summary>
    internal const string Version = VersionBase + Revision;
    internal const string PublicKeyToken = "7dd5c3163f2cd0cb";
    internal const string VersionMajorMinor = MajorMinor;
    /// <summary>
    /// Written out by hand rather than built from MajorMinor, so it must be changed together with
    /// it.
    /// </summary>
    internal const string VersionMajorMinorWithoutDot = "172";
    internal const string BuildConfig = "Release";
}
