using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test starts from an empty program data folder (CommonApplicationData\LT System) and
/// leaves none behind.
/// </summary>
public abstract class DataFolder : IDisposable
{
    public static readonly string Root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System");

    protected DataFolder() { Clean(); }

    public virtual void Dispose() { Clean(); }

    static void Clean()
    {
        if (Directory.Exists(Root)) Directory.Delete(Root, true);
    }

    protected static string PathOf(string name) { return Path.Combine(Root, name); }
}
