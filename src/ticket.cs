/*
 * Holds one ticket as public fields, matches it against a combined barcode-and-pack code, and
 * formats it as one line.
 */
using System;

public class ticket : IDisposable
{
    public ticket(String code, String pack, int num, String name, Int32 val, double pct)
    {
        this.barcode = code;
        this.packnumber = pack;
        this.position = num;
        this.name = name;
        this.value = val;
        this.percent = pct;
    }

    public ticket()
    {
        String blank = "";
        this.barcode = blank;
        this.packnumber = blank;
        this.position = 0;
        this.name = blank;
        this.value = 0;
        this.percent = 0.0; 
    }

    //Returns true if Compare equals this.barcode + this.packnumber
    public bool CompareTic(String Compare)
    {
        bool equals = false;
        // Barcode and pack number are joined with no separator, so barcode "123" with pack "45"
        // matches "12345"; a null argument throws NullReferenceException.
        if (Compare.Equals(barcode + packnumber))
        {
            equals = true;
        }
        return equals;
    }

    public String barcode;
    public String packnumber;
    public int position;
    public String name;
    public int value;
    public double percent;

    public void Dispose() //Implement IDisposable
    {
        // Cleanup goes through the virtual overload, whose body is empty here, so subclasses can
        // add release steps.
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public override string ToString()
    {
        String space = " ";
        // Value gets two spaces and a dollar sign before it.
        return(barcode + space + packnumber + space + position + space + name + "  $" + value + space + percent);
    }
}
