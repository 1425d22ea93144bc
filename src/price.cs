/*
 * Holds five text values for one priced item, set from five strings or all empty, and joins them
 * with spaces for display.
 */
using System;
public class price :IDisposable
{
    public string num;
    public string Name;
    public string Price;
    public string Rate;
    public string packvalue;


    /// <summary>
    /// Arguments are stored in the order given, with no checks.
    /// </summary>
    public price(string nm, string Nm, string pk,string r,string pv)
    {

        num = nm;
        Name = Nm;
        Price =pk ;
        Rate = r;
        packvalue = pv;
        
    }


    public price()
    {

        string nm = ""; 
        num = nm;
        Name = nm;
        Price = nm;
        Rate = nm;
        packvalue = nm;
    }

    private void InitializeComponent()
    {

    }
    public override string ToString()
    {
        string s = " ";
        // Empty fields still get their separators, so an object made with the empty constructor
        // prints as four spaces.
        return num + s + Name + s + Price + s + Rate + s+ packvalue;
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
