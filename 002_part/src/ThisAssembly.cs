using System;
using System.Runtime.CompilerServices;

// Usings required for Nerdbank.GitVersioning.Tasks' GenerateThisAssemblyCs feature.
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.6.141.978")]
[ExcludeFromCodeCoverage]
static class ThisAssembly
{
    /// <summary>
    /// The commit ID from the version control system, if available; otherwise the empty string.
    /// </summary>
    internal const string GitCommitId = "ec6d1926b4a20540f1dbf2d90b432660670d0c30";

    /// <summary>
    /// The date of the commit identified by <see cref="GitCommitId"/>.
    /// </summary>
    internal static readonly System.DateTime GitCommitDate;

    /// <summary>
    /// The value of the $(Configuration) property.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// The value of the $(AssemblyName) property.
    /// </summary>
    internal const string AssemblyName = "Prism.DryIoc.Maui";

    /// <summary>
    /// The value of the $(AssemblyTitle) property.
    /// </summary>
    internal const string AssemblyTitle = "Prism.DryIoc.Maui";

    /// <summary>
    /// The value of the $(Version) property.
    /// </summary>
    internal const string AssemblyVersion = "9.0.537.60525";

    /// <summary>
    /// The value of the $(FileVersion) property.
    /// </summary>
    internal const string AssemblyFileVersion = "9.0.537.60525";

    /// <summary>
    /// The value of the $(InformationalVersion) property.
    /// </summary>
    internal const string AssemblyInformationalVersion = "9.0.537+ec6d1926b4";

    /// <summary>
    /// The value of the $(PublicKey) property.
    /// </summary>
    internal const string PublicKey = "00240000048000009400000006020000002400005253413100040000010001008f34b619d7a39e44cebe5ccbd5607eaa0784c9c124431ba336a14e4fecd874f151b57163961505e76943910c7cabea9c7229edc3553dfc33ac7b269087e5cef9404bdb491907ffd9f9b26d737fa2c359620a2cbf2802f54118471d7c0ead3b95c916783dd4b99b9b1a0cd2785e1b5d614d3d9140a60c8c64c217e1c2b0ec8296";

    /// <summary>
    /// The value of the $(PublicKeyToken) property.
    /// </summary>
    internal const string PublicKeyToken = "40ee6c3a2184dc59";

    /// <summary>
    /// The value of the $(RootNamespace) property.
    /// </summary>
    internal const string RootNamespace = "Prism.DryIoc.Maui";

    /// <summary>
    /// Indicates whether the version is a prerelease version.
    /// </summary>
    internal const bool IsPrerelease = false;

    /// <summary>
    /// Indicates whether building for the public, according to the value given with the Stable property.
    /// </summary>
    internal const bool IsPublicRelease = true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static ThisAssembly() { }
}
