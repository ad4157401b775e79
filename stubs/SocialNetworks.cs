// Stand-in for the phone's share sheet, which is not here: it prints what would be shared.
using System;

public class SocialNetworks
{
	public static void ShareURL (string title, string url)
	{
		Console.WriteLine ("share: " + title + " " + url);
	}
}
