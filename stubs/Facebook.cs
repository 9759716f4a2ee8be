// Stand-in for the Facebook SDK, which cannot be reached here: a local user logs in, and a share
// prints its link and reports success.
using System;

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
    public string Error;
}

public static class FB
{
    public static void Login(string scope, FacebookDelegate callback)
    {
        Console.WriteLine("Facebook: a local user logs in (" + scope + ")");
        callback?.Invoke(new FBResult());
    }

    public static void Feed(string link, FacebookDelegate callback)
    {
        Console.WriteLine("Facebook: shared " + link);
        callback?.Invoke(new FBResult());
    }
}
