/*
 * Holds two strings, Bar and Packnumber, which can be copied from another instance and printed
 * joined by a hyphen.
 */
using System;

public class PackItem : IDisposable
{
    public String Bar;
    public String Packnumber;

    public PackItem(String n, String p)
    {
        Bar = n;
        Packnumber = p;
    }

    public PackItem()
    {
        Bar = Packnumber = "";
    }

    /// <summary>
    /// Copies both fields unless p is this same object and returns this, so calls can chain; a null
    /// p throws on field access.
    /// </summary>
    public PackItem op_Assign(PackItem p)
    {
        if (this != p)
        {
            Bar = p.Bar;
            Packnumber = p.Packnumber;
        }
        return this;
    }

    public override String ToString()
    {
        return Bar + "-" + Packnumber;
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
