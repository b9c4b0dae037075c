// Stand-in for the share plugin (bought asset, not rebuilt): it prints what is shared.
using System;

public static class SocialNetworks
{
    public static void ShareURL(string text, string url) => Console.WriteLine("Shared: " + text + url);
}
