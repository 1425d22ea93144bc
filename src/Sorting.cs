/*
 * Reorders ticket lists and inventory entry lists in place. Most methods are recursive quicksorts
 * that take the middle element as pivot and swap inward from both ends, each keyed on a different
 * value: the barcode converted to int, a result of Lotto_Data.getdata for the barcode, the
 * ticket's name, or BoxClass.getbox on barcode plus pack number. The Reg variants and quickSort4,
 * 5 and 6 put larger keys first; the other quicksorts put smaller keys first. sort and sort2 run a
 * quicksort over a whole list, while Boxsort and forcesort2 rebuild a list in an order taken from
 * box data or from two other lists, treating barcode joined with pack number as each ticket's
 * identity.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using cliext;
using cliext.impl;

/// <summary>
/// Holds only static methods; the public constructor does nothing, so instances carry no state.
/// </summary>
internal class Sorting
{
	// SORTING LIST AND INVENTORY
	public Sorting()
	{
	}

	/// <summary>
	/// Sorts Ticket[left..right] in place into descending order of the int parsed from
	/// getdata(barcode, l, l, 10, 0), then returns the same list cast to TicketCollection. Call it
	/// with left = 0 and right = count - 1. Nothing here catches exceptions, so a key
	/// Convert.ToInt32 cannot parse (FormatException) or that exceeds int range (OverflowException)
	/// reaches the caller with the list partly reordered.
	/// </summary>
	public static TicketCollection PackValueSortReg(TicketList Ticket, int left, int right)
	{
		int i = left, j = right;
		string l = "";
		int pivot = Convert.ToInt32(Lotto_Data.getdata(Ticket[(left + right) / 2].barcode, l, l, 10, 0));


		/* partition */
		while (i <= j) {
			// Each scan stops on a key equal to the pivot, so the pivot or a previously swapped
			// element bounds both scans, and keys equal to the pivot are swapped rather than
			// skipped.
			while (Convert.ToInt32(Lotto_Data.getdata(Ticket[i].barcode, l, l, 10, 0)) > pivot)
				i++;
			l = "";
			while (Convert.ToInt32(Lotto_Data.getdata(Ticket[j].barcode, l, l, 10, 0)) < pivot)
				j--;
			l = "";
			// After a swap both indices step past the exchanged pair; once they cross, left..j
			// holds keys no smaller than the pivot and i..right keys no larger, with anything
			// between them equal to the pivot.
			if (i <= j) {
				ticket tmp = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = tmp;


				i++;
				j--;
			}
		}


		/* recursion */
		if (left < j)
			PackValueSortReg(Ticket, left, j);
		// Only ranges of at least two elements recurse; a single element or an empty range is
		// already in place.
		if (i < right)
			PackValueSortReg(Ticket, i, right);


		// The list was reordered in place, so the returned object is the argument itself.
		return (TicketCollection)Ticket;
	}

	/// <summary>
	/// Ascending counterpart of PackValueSortReg, taking the list as object and casting it to
	/// TicketList at each access. Any exception inside shows a message box and returns the list in
	/// whatever order it has reached. Every recursive call has its own handler, so a failure in a
	/// sub-range is reported there and the caller carries on with its other half; one sort can
	/// therefore show the message more than once.
	/// </summary>
	public static TicketCollection PackValueSortRev(object Ticket, int left, int right)
	{
		int i = left, j = right;

		try {
			string l = "";
			// Example with keys 3,1,2 at 0..2: the pivot is key 1 at index (0+2)/2 = 1; i stays at
			// 0, j moves from 2 to 1, the swap gives 1,3,2 and the indices cross at i=1, j=0; only
			// 1..2 recurses, where pivot 3 swaps with 2 to give 1,2,3.
			int pivot = Convert.ToInt32(Lotto_Data.getdata(((TicketList)Ticket)[(left + right) / 2].barcode, l, l, 10, 0));


			/* partition */
			while (i <= j) {
				while (Convert.ToInt32(Lotto_Data.getdata(((TicketList)Ticket)[i].barcode, l, l, 10, 0)) < pivot)
					i++;
				while (Convert.ToInt32(Lotto_Data.getdata(((TicketList)Ticket)[j].barcode, l, l, 10, 0)) > pivot)
					j--;
				if (i <= j) {
					ticket tmp = ((TicketList)Ticket)[i];
					((TicketList)Ticket)[i] = ((TicketList)Ticket)[j];
					((TicketList)Ticket)[j] = tmp;


					i++;
					j--;
				}
			}
			/* recursion */
			if (left < j)
				PackValueSortRev(Ticket, left, j);
			if (i < right)
				PackValueSortRev(Ticket, i, right);
		}
		catch (Exception)
		{
			MessageBox.Show("Some Tickets are not in the database!, Therefore \n inventory was enable to sort");
			return (TicketCollection)Ticket;
		}

		return (TicketCollection)Ticket;
	}

	/// <summary>
	/// Descending quicksort keyed on the barcode converted with Convert.ToInt32, with the same
	/// partition as PackValueSortReg but no getdata lookup; conversion errors are not caught.
	/// </summary>
	public static TicketCollection PackIDSortReg(TicketList Ticket, int left, int right)
	{
		int i = left, j = right;


		int pivot = Convert.ToInt32(Ticket[(left + right) / 2].barcode);


		/* partition */
		while (i <= j) {
			while (Convert.ToInt32(Ticket[i].barcode) > pivot)
				i++;
			while (Convert.ToInt32(Ticket[j].barcode) < pivot)
				j--;
			if (i <= j) {
				ticket tmp = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = tmp;


				i++;
				j--;
			}
		}


		/* recursion */
		if (left < j)
			PackIDSortReg(Ticket, left, j);
		if (i < right)
			PackIDSortReg(Ticket, i, right);


		return (TicketCollection)Ticket;
	}

	/// <summary>
	/// Ascending form of PackIDSortReg, with the same object casts and catch-all message handler as
	/// PackValueSortRev.
	/// </summary>
	public static TicketCollection PackIDSortRev(object Ticket, int left, int right)
	{
		int i = left, j = right;
		try {
			int pivot = Convert.ToInt32(((TicketList)Ticket)[(left + right) / 2].barcode);


			/* partition */
			while (i <= j) {
				while (Convert.ToInt32(((TicketList)Ticket)[i].barcode) < pivot)
					i++;
				while (Convert.ToInt32(((TicketList)Ticket)[j].barcode) > pivot)
					j--;
				if (i <= j) {
					ticket tmp = ((TicketList)Ticket)[i];
					((TicketList)Ticket)[i] = ((TicketList)Ticket)[j];
					((TicketList)Ticket)[j] = tmp;


					i++;
					j--;
				}
			}
			/* recursion */
			if (left < j)
				PackIDSortRev(Ticket, left, j);
			if (i < right)
				PackIDSortRev(Ticket, i, right);
		}
		catch (Exception)
		{
			MessageBox.Show("Some Tickets are not in the database!, Therefore \n inventory was enable to sort");
			return (TicketCollection)Ticket;
		}

		return (TicketCollection)Ticket;
	}

	/// <summary>
	/// Ascending quicksort on the int parsed from getdata(barcode, l, l, 2, 0), with the catch-all
	/// message handler of PackValueSortRev; sort calls it over the whole list.
	/// </summary>
	public static TicketCollection quickSort(object Ticket, int left, int right)
	{
		int i = left, j = right;


		try {
			string l = "";
			int pivot = Convert.ToInt32(Lotto_Data.getdata(((TicketList)Ticket)[(left + right) / 2].barcode, l, l, 2, 0));


			/* partition */
			while (i <= j) {
				while (Convert.ToInt32(Lotto_Data.getdata(((TicketList)Ticket)[i].barcode, l, l, 2, 0)) < pivot)
					i++;
				l = "";
				while (Convert.ToInt32(Lotto_Data.getdata(((TicketList)Ticket)[j].barcode, l, l, 2, 0)) > pivot)
					j--;
				l = "";
				if (i <= j) {
					ticket tmp = ((TicketList)Ticket)[i];
					((TicketList)Ticket)[i] = ((TicketList)Ticket)[j];
					((TicketList)Ticket)[j] = tmp;


					i++;
					j--;
				}
			}
			/* recursion */
			if (left < j)
				quickSort(Ticket, left, j);
			if (i < right)
				quickSort(Ticket, i, right);
		}
		catch (Exception)
		{
			MessageBox.Show("Some Tickets are not in the database!, Therefore \n inventory was enable to sort");
			return (TicketCollection)Ticket;
		}

		return (TicketCollection)Ticket;
	}

	/// <summary>
	/// Ascending quicksort on the barcode converted to int; it has no handler of its own, and sort2
	/// wraps it in one.
	/// </summary>
	public static TicketCollection quickSort2(TicketList Ticket, int left, int right)
	{
		int i = left, j = right;


		int pivot = Convert.ToInt32(Ticket[(left + right) / 2].barcode);


		/* partition */
		while (i <= j) {
			while (Convert.ToInt32(Ticket[i].barcode) < pivot)
				i++;
			while (Convert.ToInt32(Ticket[j].barcode) > pivot)
				j--;
			if (i <= j) {
				ticket tmp = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = tmp;


				i++;
				j--;
			}
		}


		/* recursion */
		if (left < j)
			quickSort2(Ticket, left, j);
		if (i < right)
			quickSort2(Ticket, i, right);


		return (TicketCollection)Ticket;
	}

	/// <summary>
	/// Ascending sort on the string getdata returns for argument 1, compared with String.CompareTo,
	/// which compares text culturally rather than numerically: "10" sorts before "9".
	/// </summary>
	public static TicketCollection quickSort3(TicketList Ticket, int left, int right)
	{
		int i = left, j = right;
		string l = "";
		string pivot = Lotto_Data.getdata(Ticket[(left + right) / 2].barcode, l, l, 1, 0);


		/* partition */
		while (i <= j) {
			// The pivot-first comparison reads as key < pivot, so this scan skips smaller keys
			// just as the int versions do.
			while (pivot.CompareTo(Lotto_Data.getdata(Ticket[i].barcode, l, l, 1, 0)) > 0)
				i++;
			l = "";
			while (Lotto_Data.getdata(Ticket[j].barcode, l, l, 1, 0).CompareTo(pivot) > 0)
				j--;
			l = "";
			if (i <= j) {
				ticket tmp = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = tmp;


				i++;
				j--;
			}
		}


		/* recursion */
		if (left < j)
			quickSort3(Ticket, left, j);
		if (i < right)
			quickSort3(Ticket, i, right);


		return (TicketCollection)Ticket;
	}

	/// <summary>
	/// Same as quickSort3, but on the text each ticket carries in name (get_activation_date puts
	/// the activation date there).
	/// </summary>
	public static TicketCollection quickSort3_2(TicketList Ticket, int left, int right)
	{
		int i = left, j = right;
		// String.CompareTo on the pivot ranks a null name before every other string.
		string pivot = Ticket[(left + right) / 2].name;


		/* partition */
		while (i <= j) {
			while (pivot.CompareTo(Ticket[i].name) > 0)
				i++;
			while (Ticket[j].name.CompareTo(pivot) > 0)
				j--;
			if (i <= j) {
				ticket tmp = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = tmp;


				i++;
				j--;
			}
		}


		/* recursion */
		if (left < j)
			quickSort3_2(Ticket, left, j);
		if (i < right)
			quickSort3_2(Ticket, i, right);


		return (TicketCollection)Ticket;
	}

	/// <summary>
	/// Descending counterpart of quickSort on the same getdata key for argument 2, but without
	/// exception handling.
	/// </summary>
	public static TicketCollection quickSort4(TicketList Ticket, int left, int right)
	{
		int i = left, j = right;
		string l = "";
		int pivot = Convert.ToInt32(Lotto_Data.getdata(Ticket[(left + right) / 2].barcode, l, l, 2, 0));


		/* partition */
		while (i <= j) {
			while (Convert.ToInt32(Lotto_Data.getdata(Ticket[i].barcode, l, l, 2, 0)) > pivot)
				i++;
			l = "";
			while (Convert.ToInt32(Lotto_Data.getdata(Ticket[j].barcode, l, l, 2, 0)) < pivot)
				j--;
			l = "";
			if (i <= j) {
				ticket tmp = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = tmp;


				i++;
				j--;
			}
		}


		/* recursion */
		if (left < j)
			quickSort4(Ticket, left, j);
		if (i < right)
			quickSort4(Ticket, i, right);


		return (TicketCollection)Ticket;
	}

	/// <summary>
	/// Descending counterpart of quickSort3: the left scan skips keys that compare after the pivot,
	/// so text order runs from last to first.
	/// </summary>
	public static TicketCollection quickSort5(TicketList Ticket, int left, int right)
	{
		int i = left, j = right;
		string l = "";
		string pivot = Lotto_Data.getdata(Ticket[(left + right) / 2].barcode, l, l, 1, 0);


		/* partition */
		while (i <= j) {
			while (Lotto_Data.getdata(Ticket[i].barcode, l, l, 1, 0).CompareTo(pivot) > 0)
				i++;
			l = "";
			while (pivot.CompareTo(Lotto_Data.getdata(Ticket[j].barcode, l, l, 1, 0)) > 0)
				j--;
			l = "";
			if (i <= j) {
				ticket tmp = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = tmp;


				i++;
				j--;
			}
		}


		/* recursion */
		if (left < j)
			quickSort5(Ticket, left, j);
		if (i < right)
			quickSort5(Ticket, i, right);


		return (TicketCollection)Ticket;
	}

	/// <summary>
	/// Descending quicksort on the int BoxClass.getbox returns for barcode joined with pack number;
	/// quickSort7 is the ascending form.
	/// </summary>
	public static TicketCollection quickSort6(TicketList Ticket, int left, int right)
	{
		int i = left, j = right;


		int p = (left + right) / 2;
		// Barcode and packnumber are concatenated with no separator, the same key Boxsort, sameTic
		// and forcesort2 match on.
		int pivot = BoxClass.getbox(Ticket[p].barcode + Ticket[p].packnumber);


		/* partition */
		while (i <= j) {
			while (BoxClass.getbox(Ticket[i].barcode + Ticket[i].packnumber) > pivot)
				i++;
			while (BoxClass.getbox(Ticket[j].barcode + Ticket[j].packnumber) < pivot)
				j--;
			if (i <= j) {
				ticket tmp = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = tmp;


				i++;
				j--;
			}
		}


		/* recursion */
		if (left < j)
			quickSort6(Ticket, left, j);
		if (i < right)
			quickSort6(Ticket, i, right);


		return (TicketCollection)Ticket;
	}

	/// <summary>
	/// Ascending form of quickSort6, with the scan comparisons reversed.
	/// </summary>
	public static TicketCollection quickSort7(TicketList Ticket, int left, int right)
	{
		int i = left, j = right;


		int p = (left + right) / 2;
		int pivot = BoxClass.getbox(Ticket[p].barcode + Ticket[p].packnumber);


		/* partition */
		while (i <= j) {
			while (BoxClass.getbox(Ticket[i].barcode + Ticket[i].packnumber) < pivot)
				i++;
			while (BoxClass.getbox(Ticket[j].barcode + Ticket[j].packnumber) > pivot)
				j--;
			if (i <= j) {
				ticket tmp = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = tmp;


				i++;
				j--;
			}
		}


		/* recursion */
		if (left < j)
			quickSort7(Ticket, left, j);
		if (i < right)
			quickSort7(Ticket, i, right);


		return (TicketCollection)Ticket;
	}

	////Sorting by Price in acesnding order
	public static TicketCollection sort0(TicketList Ticket)
	{
		// Ascending in-place sort on each ticket's value. For each position i, every later ticket
		// whose value is below the current minimum m is swapped into i at once, and the displaced
		// ticket goes to j. Example: values 5,3,4,1 at i=0 swap 3 in to give 3,5,4,1, then 1 in to
		// give 1,5,4,3.
		int i;
		int j = 0;
		// With _Mysize 0 the list is returned untouched.
		if (0 < Ticket._Mysize)
		{
			ticket tmpMin;
			int m = 0;
			for (i = 0; i < Ticket._Mysize; i++)
			{
				tmpMin = Ticket[i];
				m = Ticket[i].value;
				for (j = i + 1; j < Ticket._Mysize; j++)
				{
					int jj = Ticket[j].value;
					if (jj < m)
					{
						m = jj;
						Ticket[i] = Ticket[j];
						Ticket[j] = tmpMin;
						tmpMin = Ticket[i];
					}
				}
			}
		}
		return (TicketCollection)Ticket;
	}

	//Quick sort
	public static TicketCollection sort(object Ticket)
	{
		// Runs quickSort over 0..size-1 and wraps the result in a new TicketCollection built from
		// it; for an empty list right is -1 and the pivot index (0 + -1) / 2 truncates to 0.
		int size = ((TicketList)Ticket)._Mysize;


		TicketCollection temp = quickSort(Ticket, 0, size - 1);
		TicketCollection reTemp = new TicketCollection(temp);


		return reTemp;
	}

	public static TicketCollection sort2(object Ticket)
	{

		// Like sort but keyed by quickSort2's barcode; an exception such as an unparseable barcode
		// returns the argument cast to TicketCollection, with no message and possibly partly
		// reordered.
		try {
			int size = ((TicketList)Ticket)._Mysize;


			TicketCollection temp = quickSort2((TicketList)Ticket, 0, size - 1);
			TicketCollection reTemp = new TicketCollection(temp);


			return reTemp;
		}
		catch (Exception)
		{
			return (TicketCollection)Ticket;
		}
	}

	/// <summary>
	/// Rebuilds Ticket3 in box order: the list from BoxClass.getboxnumber is passed to
	/// BoxClass.sortbox, and its odd positions are matched against each ticket's barcode plus pack
	/// number. Matching tickets are appended in that order, then every ticket not yet placed is
	/// appended in its original order, and Ticket3 is overwritten with the result.
	/// </summary>
	public static TicketCollection Boxsort(TicketList Ticket3)
	{
		TicketCollection newset = new TicketCollection();
		List<string> BoxInfo = new List<string>(BoxClass.getboxnumber());

		BoxClass.sortbox(BoxInfo);

		// Starting at 1 and stepping by 2 compares only odd positions; a key at two odd positions
		// appends its tickets twice, since this loop does not check newset.
		for (int j = 1; j < BoxInfo.Count; j = j + 2)
		{
			for (int i = 0; i < Ticket3._Mysize; i++)
			{

				if ((Ticket3[i].barcode + Ticket3[i].packnumber).Equals(BoxInfo[j]))
				{
					ticket sample = Ticket3[i];
					newset.insert_n(newset._Mysize, 1, sample);


				}
			}

		}
		for (int i = 0; i < Ticket3._Mysize; i++)
		{
			// sameTic matches by key, so a ticket is skipped here if any ticket with the same
			// barcode and pack number was already placed.
			if (!Sorting.sameTic(newset, Ticket3[i].barcode + Ticket3[i].packnumber))
			{
				ticket sample = Ticket3[i];
				newset.insert_n(newset._Mysize, 1, sample);
			}
		}
		// assign replaces Ticket3's contents, so the caller's list holds the new order and is also
		// what is returned.
		Ticket3.assign(newset);
		return (TicketCollection)Ticket3;
	}

	/// <summary>
	/// Ascending quicksort of inventory entries on a number looked up for each Bar, with prices as
	/// a cache shared by all recursive calls. A pivot Bar not yet cached is appended as four
	/// strings: the Bar, the getdata results for arguments 2 and 1, then "p" before the result for
	/// 10. Only pivots are cached here; element keys come from Lotto_Data.get_ticketpricefromlist
	/// on the same list.
	/// </summary>
	public static InventoryPackList inventorySort(InventoryEntryList Ticket, int left, int right, List<string> prices)
	{

		int i = left, j = right;

		int p = (left + right) / 2;
		if (!prices.Contains(Ticket[p].Bar))
		{
			prices.Add(Ticket[p].Bar);
			string l = "";
			prices.Add(Lotto_Data.getdata(Ticket[p].Bar, l, l, 2, 0));
			l = "";
			prices.Add(Lotto_Data.getdata(Ticket[p].Bar, l, l, 1, 0));
			l = "";
			prices.Add("p" + Lotto_Data.getdata(Ticket[p].Bar, l, l, 10, 0));
		}
		int pivot;
		// IndexOf finds the first occurrence of the Bar, and + 1 reads the argument-2 string
		// stored after it; text containing "found" gives pivot 0.
		if (prices[prices.IndexOf(Ticket[p].Bar) + 1].Contains("found"))
			pivot = 0;
		else pivot = Convert.ToInt32(prices[prices.IndexOf(Ticket[p].Bar) + 1]);

		/* partition */
		while (i <= j) {

			while (Lotto_Data.get_ticketpricefromlist(prices, Ticket[i].Bar) < pivot)
				i++;

			while (Lotto_Data.get_ticketpricefromlist(prices, Ticket[j].Bar) > pivot)
				j--;

			if (i <= j) {
				PackItem tmp = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = tmp;


				i++;
				j--;
			}


		}


		/* recursion */
		if (left < j)
			inventorySort(Ticket, left, j, prices);
		if (i < right)
			inventorySort(Ticket, i, right, prices);


		return (InventoryPackList)Ticket;
	}

	/// <summary>
	/// Ascending quicksort of inventory entries on Bar converted with Convert.ToInt32, with the
	/// same partition as quickSort2 but swapping PackItem values.
	/// </summary>
	public static InventoryPackList inventoryPackSort(InventoryEntryList Ticket, int left, int right)
	{

		int i = left, j = right;


		int pivot = Convert.ToInt32(Ticket[(left + right) / 2].Bar);


		/* partition */
		while (i <= j) {
			while (Convert.ToInt32(Ticket[i].Bar) < pivot)
				i++;
			while (Convert.ToInt32(Ticket[j].Bar) > pivot)
				j--;
			if (i <= j) {
				PackItem tmp = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = tmp;


				i++;
				j--;
			}
		}


		/* recursion */
		if (left < j)
			inventoryPackSort(Ticket, left, j);
		if (i < right)
			inventoryPackSort(Ticket, i, right);


		return (InventoryPackList)Ticket;
	}

	/// <summary>
	/// Reorders Ticket3 to follow an order merged from Ticket and Ticket2, dropping entries whose
	/// key appears in neither. First, at each index both lists share, Ticket's key then Ticket2's
	/// key are added to newset unless lotto_fuc.same reports them there; both branches of the inner
	/// if do the same, so only j == i matters. Then the longer list's remaining keys are appended,
	/// and finally Ticket3 entries are copied in that key order.
	/// </summary>
	public static TicketCollection forcesort2(TicketList Ticket, TicketList Ticket2, TicketList Ticket3)//the original and the new
	{
		TicketCollection newset = new TicketCollection();
		TicketCollection set = new TicketCollection();
		for (int i = 0; i < Ticket._Mysize; i++)
		{
			for (int j = 0; j < Ticket2._Mysize; j++)
			{
				string a = Ticket[i].barcode + Ticket[i].packnumber;
				string b = Ticket2[j].barcode + Ticket2[j].packnumber;
				if (j == i && a.Equals(b))
				{
					if (!lotto_fuc.same(newset, a))
					{
						ticket sample = Ticket[i];
						newset.insert_n(newset._Mysize, 1, sample);
					}
					if (!lotto_fuc.same(newset, b))
					{
						ticket sample2 = Ticket2[j];
						newset.insert_n(newset._Mysize, 1, sample2);
					}

				}
				else
					if (j == i && !a.Equals(b))
					{
						if (!lotto_fuc.same(newset, a))
						{
							ticket sample = Ticket[i];
							newset.insert_n(newset._Mysize, 1, sample);
						}
						if (!lotto_fuc.same(newset, b))
						{
							ticket sample2 = Ticket2[j];
							newset.insert_n(newset._Mysize, 1, sample2);
						}
					}
			}
		}

		int tempSize = Ticket._Mysize;
		int tempSize2 = Ticket2._Mysize;
		// Example, with same reporting keys already present: Ticket A,B,C and Ticket2 B,D give A,B
		// at index 0, then D at index 1 since B is already there, and the longer Ticket adds C, so
		// A,B,D,C. Equal sizes leave nothing over.
		if (tempSize > tempSize2)
		{
			for (int i = 0; i < Ticket._Mysize; i++)
			{
				string a = Ticket[i].barcode + Ticket[i].packnumber;
				if (!lotto_fuc.same(newset, a))
				{
					ticket sample = Ticket[i];
					newset.insert_n(newset._Mysize, 1, sample);
				}
			}
		}
		else if (tempSize < tempSize2)
		{
			for (int i = 0; i < Ticket2._Mysize; i++)
			{
				string a = Ticket2[i].barcode + Ticket2[i].packnumber;
				if (!lotto_fuc.same(newset, a))
				{
					ticket sample = Ticket2[i];
					newset.insert_n(newset._Mysize, 1, sample);
				}
			}
		}
		// set keeps the merged order while newset is emptied with erase_n and reused to collect
		// Ticket3's entries.
		set.assign(newset);
		newset.erase_n(0, newset._Mysize);

		string x;
		string y;

		for (int w = 0; w < set._Mysize; w++)
		{
			for (int R = 0; R < Ticket3._Mysize; R++)
			{
				x = set[w].barcode + set[w].packnumber;
				y = Ticket3[R].barcode + Ticket3[R].packnumber;
				if (x.Equals(y))
				{
					// This check keeps one Ticket3 entry per key, the first one found.
					if (!lotto_fuc.same(newset, y))
					{
						ticket sample = Ticket3[R];
						newset.insert_n(newset._Mysize, 1, sample);
					}
				}
			}
		}

		Ticket3.assign(newset);
		return (TicketCollection)Ticket3;
	}

	/// <summary>
	/// Linear search of s for a ticket whose barcode plus pack number equals packnumbers; returns
	/// true at the first match, false for an empty list or no match.
	/// </summary>
	private static bool sameTic(TicketList s, string packnumbers)
	{
		bool x = false;
		int temp = 0;
		if (0 < s._Mysize)
		{
			while (!packnumbers.Equals(s[temp].barcode + s[temp].packnumber))
			{
				temp++;
				if (temp >= s._Mysize)
					return x;
			}
			x = true;
		}
		return x;
	}
}
