/*
 * Exercises the ticket list containers in memory, with no files. T builds tickets that differ only
 * by barcode, Bars prints the barcodes by index up to _Mysize, and At builds an iterator onto a
 * list at an offset. Together they check insert and erase by offset, by iterator and by range, the
 * bounds checks, that copies share their tickets, that Dispose only empties a list, and
 * insert_range reached through casts.
 */
using System;
using System.Collections.Generic;
using cliext;
using cliext.impl;
using Xunit;

public class ContainerTests
{
    /// <summary>
    /// Pack 456789, price 5 and rate 0.05 are fixed, so only the barcode tells the tickets apart.
    /// </summary>
    static ticket T(string bar) { return new ticket(bar, "456789", 0, "", 5, 0.05); }

    static string Bars(TicketList list)
    {
        string s = "";
        for (int i = 0; i < list._Mysize; i++) s += list[i].barcode + " ";
        return s.Trim();
    }

    // An iterator built the way lotto_fuc.TicketAt builds one.
    static TicketIterator At(TicketList list, int offset)
    {
        TicketIterator it = new TicketIterator();
        it._Mycont = list;
        // The offset is set to 0 first and the iterator then moved, so an offset past the end
        // fails inside move; At(list, 4) on a three-item list throws.
        it._Myoffset = 0;
        it.move(offset);
        return it;
    }

    [Fact]
    public void TicketListInsertsAndErasesByOffsetAndIterator()
    {
        TicketCollection list = new TicketCollection();
        foreach (string bar in new[] { "a", "b", "c", "d", "e" })
            list.insert_n(list._Mysize, 1, T(bar));
        ticket x = T("x");
        // Inserts the same ticket object twice at offset 1, which gives a x x b c d e with one
        // object in both slots.
        list.insert_n(1, 2, x);
        Assert.Equal("a x x b c d e", Bars(list));
        Assert.Same(list[1], list[2]);

        // Offset 3 holds b, so only b goes; the range [1, 3) then removes both x.
        list.erase(At(list, 3));
        Assert.Equal("a x x c d e", Bars(list));
        list.erase(At(list, 1), At(list, 3));
        Assert.Equal("a c d e", Bars(list));
        Assert.Equal("e", list.back().barcode);
        list.pop_back();
        Assert.Equal(3, list.Count);

        // Loops over the lists end on ArgumentOutOfRangeException; a moved iterator stops at end().
        Assert.Throws<ArgumentOutOfRangeException>(() => list[3]);
        Assert.Throws<ArgumentOutOfRangeException>(() => list[-1]);
        Assert.Throws<InvalidOperationException>(() => At(list, 4));
        TicketIterator it = list.begin();
        // Moving the copy next leaves it at offset 0, so the erase removes a and the list becomes
        // c d.
        TicketIterator next = it;
        next.move(1);
        list.erase(it);
        Assert.Equal("c d", Bars(list));

        list.erase_n(0, list._Mysize);
        Assert.Equal(0, list._Mysize);
    }

    [Fact]
    public void CopiesAreShallowAndDisposeOnlyEmpties()
    {
        TicketCollection list = new TicketCollection();
        foreach (string bar in new[] { "a", "b", "c" })
            list.insert_n(list._Mysize, 1, T(bar));

        // The copy constructor and assign share the tickets but not the storage.
        TicketCollection copy = new TicketCollection(list);
        TicketCollection assigned = new TicketCollection();
        assigned.insert_n(0, 1, T("old"));
        assigned.assign((IEnumerable<ticket>)list);
        // Erasing from the source afterwards leaves the copy and the assigned list at a b c, while
        // Assert.Same shows that they hold the same ticket objects.
        list.erase_n(0, 1);
        Assert.Equal("a b c", Bars(copy));
        Assert.Equal("a b c", Bars(assigned));
        Assert.Same(copy[1], list[0]);
        Assert.Same(assigned[2], list[1]);
        Assert.Throws<NullReferenceException>(() => new InventoryPackList(null));

        // A disposed list is empty and still usable; its tickets are left alone.
        ticket kept = copy[0];
        // Disposing twice, once directly and once through IDisposable, leaves an empty list that
        // still accepts inserts.
        copy.Dispose();
        ((IDisposable)copy).Dispose();
        Assert.Equal(0, copy._Mysize);
        copy.insert_n(copy._Mysize, 1, kept);
        Assert.Equal("a", Bars(copy));

        // Batch merging reaches insert_range through a cast of an object: append [1, end) of another list.
        object active = copy;
        ((ITicketRangeCopier)active).insert_range(((TicketList)active).get_bias(((TicketList)active).end()),
            At(assigned, 1), assigned.end(), new random_access_iterator_tag());
        Assert.Equal("a b c", Bars(copy));
        Assert.Same(assigned[2], copy[2]);
        Assert.Equal(3, assigned._Mysize);
    }
}
