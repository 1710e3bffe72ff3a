// Stand-in for NetworkUtilities and HyperlinkUtilities of Ixsavik.Shared, the maker's shared library,
// which can't be had here.
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace Ixsavik.Shared;

public static class NetworkUtilities
{
    /// <summary>Whether a network connection is up.</summary>
    public static bool IsConnectedToInternet() => NetworkInterface.GetIsNetworkAvailable();
}

public static class HyperlinkUtilities
{
    /// <summary>Opens <paramref name="url"/> with the shell (the default browser).</summary>
    public static void OpenLink(string url) => Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
}
