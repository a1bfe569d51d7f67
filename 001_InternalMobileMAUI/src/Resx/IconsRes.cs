using System.Resources;

namespace InternalMobileMAUI.Resx;

/// <summary>
/// The icon, colour and title of each workflow status (keys "{status}", "{status}_Color",
/// "{status}_Title"), from IconsRes.resx.
/// </summary>
public static class IconsRes
{
    public static ResourceManager ResourceManager { get; } = new("InternalMobileMAUI.Resx.IconsRes", typeof(IconsRes).Assembly);
}
