/*
 * Declares SupportedOSPlatformAttribute in this assembly so that platform annotations compile; the
 * constructor ignores platformName.
 */
namespace System.Runtime.Versioning;

/// <summary>
/// The Conditional symbol is never defined, so uses of this attribute are not emitted into
/// metadata.
/// </summary>
[System.Diagnostics.Conditional("NEVER")]
[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Module | AttributeTargets.Property | AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
sealed class SupportedOSPlatformAttribute : Attribute
{
    public SupportedOSPlatformAttribute (string platformName)
    {
    }
}
