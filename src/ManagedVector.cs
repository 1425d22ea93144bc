using System;
using System.Collections.Generic;

/// <summary>
/// The user list read from password.txt: one entry per name and password pair, in file order.
/// </summary>
class ManagedVector
{
    public class Entry
    {
        public string Name;
        public string Password;

        public Entry(string name, string password)
        {
            Name = name;
            Password = password;
        }
    }

    private List<Entry> items = new List<Entry>();

    public int _Mysize
    {
        get { return items.Count; }
    }

    public Entry this[int index]
    {
        get { return items[index]; }
    }

    public void push_back(Entry value)
    {
        items.Add(value);
    }
}
