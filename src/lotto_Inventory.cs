/*
 * Keeps a lottery pack inventory in Inventory.txt as line pairs: a bar line followed by its pack
 * number line. getInventory parses the pairs into an InventoryPackList, and getpacknumber,
 * RemoveBarfromInventory and packs build on that list. Search and getInventoryList walk the file
 * themselves. File accesses are bracketed by Processdata.processdata.SetFileLock() and a reset of
 * FileLock to 0. After a rewrite, the file is copied to Temp_inventory.txt when it still holds the
 * first record's pack number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using cliext;
using cliext.impl;

#pragma warning disable 0436
class lotto_Inventory
{
    public lotto_Inventory()
    {
    }

   /// <summary>
   /// Returns true when some record has exactly this bar and pack number. Each loop pass consumes
   /// one pair: on a bar match the pack line is read and compared, otherwise the pack line is
   /// skipped, so reads stay aligned to pairs. Any exception gives false.
   /// </summary>
   public static bool Search(string bar,string packnumber)
	{
         StreamReader sr = null;
         bool yes = false;
         
         try
			{
			   Processdata.processdata.SetFileLock();
				 // OpenOrCreate means a missing inventory file is created empty and the search
				 // returns false.
				 sr= new StreamReader(new  FileStream(FilePath.Get("Inventory.txt"), FileMode.OpenOrCreate, FileAccess.Read));
				   
						while(sr.Peek() != -1)
	                {
	                 				 
	                       if(sr.ReadLine().Equals(bar)==true)
	                        {
	                         if(sr.ReadLine().Equals(packnumber)==true)
	                           {
	                           yes=true;//ok
	                           break; 
	                           }
	                         continue;
	                        }
	                       sr.ReadLine();
	                     }	                
	                
	                 sr.Close();
	                 sr.Dispose();           
	                 Processdata.processdata.FileLock=0;	                 
               
	        }
	        catch(Exception)
	        {
	          Processdata.processdata.FileLock=0;
              return false;
	        }	     
	        return yes;
}

   /// <summary>
   /// Counts the records whose bar equals TicketID; e.g. records (111,001), (111,002) and (222,001)
   /// give 2 for "111". A null list from a failed read ends in the NullReferenceException handler
   /// and returns 0.
   /// </summary>
   public static int getpacknumber (string TicketID)
   {
   
   try{
        
        int total=0;
        String bar=null;
        InventoryPackList Lotto=new InventoryPackList(getInventory(FilePath.Get("Inventory.txt")));
        int size = Lotto._Mysize;
        if (size!=0)
        {
        for (int x=0;x<size;x++)
        {
         bar=Lotto[x].Bar;
         
         if (bar.Equals(TicketID))
         {
           total++;
         }
        }
        
        }
        return total; 
   
   }
   catch (ArgumentOutOfRangeException)
   {
      return 0; 
   }
   catch (NullReferenceException)
   {
   return 0;   
   }
   
   }

   /// <summary>
   /// Builds the list by reading two lines per record, so with an odd line count the last record
   /// gets a null pack number. Returns null on any exception, which callers must check before using
   /// the list.
   /// </summary>
   public static InventoryPackList getInventory(String file)
	{

	   StreamReader sr = null;
	   String BarNumber=null;
	   String PackNumber=null;
	   InventoryPackList listx=null;

		try{

			  Processdata.processdata.SetFileLock();
			  sr  = new StreamReader(new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read));
			  BarNumber=null;
			  PackNumber=null;
			  listx= new InventoryPackList();
				while(sr.Peek() != -1)
	                {
	                 	 
	                 	  BarNumber = sr.ReadLine();
			               PackNumber= sr.ReadLine();
			              listx.push_back(new PackItem(BarNumber,PackNumber));  		
	                      continue;
	                     
	                }	                
	                
	                 sr.Close(); sr.Dispose();           
	                 Processdata.processdata.FileLock=0;	                 
	                 BarNumber=null;PackNumber=null;
	              return listx;
               
	        }
	        catch(Exception)
	        {
	          Processdata.processdata.FileLock=0;
              return null;
	        }	     

	}

   /// <summary>
   /// True when some entry's Bar and Packnumber, joined with no separator, equal packnumbers; e.g.
   /// Bar "123" and Packnumber "045" match "123045". An empty list gives false without indexing.
   /// </summary>
   public static bool Same(InventoryEntryList s ,string packnumbers)
  {
      bool Operation=false;

      int i=0;
      bool getvalue=false;

      if(0<s._Mysize)
      {

      while(getvalue==false)
      {
      if(packnumbers.Equals((s[i].Bar)+(s[i].Packnumber)))
      {
      Operation=true;
      getvalue=true;
      break;

      }
      // Stops after the last index so s[i] never goes past _Mysize.
      i=i+1;
      if((i)>=s._Mysize)
      {
      break;
      }



      }

 
   }



      return Operation;
  
  }

   /// <summary>
   /// Rewrites Inventory.txt keeping every record whose bar differs from bar, so all packs of that
   /// bar are removed at once.
   /// </summary>
   public static void RemoveBarfromInventory(String bar)
	{
         StreamWriter sw = null;
		
		 try
		 {
		   // The whole file is read before it is reopened with Create, because Create truncates it
		   // to zero length; a failed read (null) leaves the file as it is.
		   InventoryPackList listy=lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"));
		   if(listy == null)
		     return;
		   
		   Processdata.processdata.SetFileLock();
		   sw  = new StreamWriter(new FileStream(FilePath.Get("Inventory.txt"), FileMode.Create, FileAccess.Write));
	  
			for(int i=0;i<listy._Mysize;i++)
			{
			    if(!listy[i].Bar.Equals(bar))
			    {
			     sw.WriteLine(listy[i].Bar);
			     sw.WriteLine(listy[i].Packnumber);
			    }
			}
		sw.Close(); sw.Dispose();
		Processdata.processdata.FileLock=0;
		
		// Copies the rewritten file over Temp_inventory.txt only when its text still contains the
		// first original record's pack number. This is a substring test, so any remaining record
		// containing those characters satisfies it.
		if(listy._Mysize>0)
	    {
	    Processdata.processdata.SetFileLock();
	    
	    if(System.IO.File.ReadAllText(FilePath.Get("Inventory.txt")).Trim().Contains(listy[0].Packnumber))
	    {
      
	     System.IO.File.Copy(FilePath.Get("Inventory.txt"),FilePath.Get("Temp_inventory.txt"),true);
	    }
      
       Processdata.processdata.FileLock=0;
       }
       ((IDisposable)listy).Dispose();
      }
     catch(System.IO.FileNotFoundException)
     {
      Processdata.processdata.FileLock=0;
      MessageBox.Show("inventory.txt is not found");
     }

	}

   /// <summary>
   /// Mode 1 adds the packs to Inventory.txt; mode 3 takes them out (sold-out packs), one
   /// inventory record per listed pack. Other modes change nothing.
   /// </summary>
   public static void packs(InventoryPackList list, int mode)
	{
		 StreamWriter sw = null;

		 try
		 {
		   // Mode 1 appends the pairs at the end of the file without checking for records already
		   // present.
		   if(mode == 1)
		   {
		     Processdata.processdata.SetFileLock();
		     sw = new StreamWriter(new FileStream(FilePath.Get("Inventory.txt"), FileMode.Append, FileAccess.Write));
		     for(int i=0;i<list._Mysize;i++)
		     {
		      sw.WriteLine(list[i].Bar);
		      sw.WriteLine(list[i].Packnumber);
		     }
		     sw.Close(); sw.Dispose();
		     Processdata.processdata.FileLock=0;
		   }
		   else if(mode == 3)
		   {
		     InventoryPackList listy=lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"));
		     // A failed read (null) leaves the file as it is instead of truncating it below.
		     if(listy == null)
		       return;
		     // Keys are Bar+Packnumber. List.Remove drops only the first match, so each listed
		     // pack deletes at most one inventory record; e.g. listing a pack once when the file
		     // holds it twice leaves one copy.
		     List<String> remove = new List<String>();
		     for(int i=0;i<list._Mysize;i++)
		       remove.Add(list[i].Bar+list[i].Packnumber);

		     Processdata.processdata.SetFileLock();
		     sw  = new StreamWriter(new FileStream(FilePath.Get("Inventory.txt"), FileMode.Create, FileAccess.Write));
		     for(int i=0;i<listy._Mysize;i++)
		     {
		       if(remove.Remove(listy[i].Bar+listy[i].Packnumber))
		         continue;
		       sw.WriteLine(listy[i].Bar);
		       sw.WriteLine(listy[i].Packnumber);
		     }
		     sw.Close(); sw.Dispose();
		     Processdata.processdata.FileLock=0;
		     ((IDisposable)listy).Dispose();
		   }
		   else
		     return;

		   // Rereads the result for the same backup test as RemoveBarfromInventory. A null read
		   // here throws and lands in the catch below.
		   InventoryPackList check=lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"));
		   if(check._Mysize>0)
		   {
		     Processdata.processdata.SetFileLock();
		     if(System.IO.File.ReadAllText(FilePath.Get("Inventory.txt")).Trim().Contains(check[0].Packnumber))
		       System.IO.File.Copy(FilePath.Get("Inventory.txt"),FilePath.Get("Temp_inventory.txt"),true);
		     Processdata.processdata.FileLock=0;
		   }
		   ((IDisposable)check).Dispose();
		 }
		 catch(Exception)
		 {
		   // Disposes a writer left open by a failure mid-write and clears the lock.
		   if(sw != null)
		     sw.Dispose();
		   Processdata.processdata.FileLock=0;
		 }
	}

   /// <summary>
   /// Returns only the bar lines, one per record, so a bar appears once for each of its packs. On
   /// an exception, the bars read so far are returned.
   /// </summary>
   public static System.Collections.Generic.List<String> getInventoryList(String File)
	{

	   StreamReader sr = null;
	   String BarNumber=null;
	   String PackNumber=null;
	   

	    System.Collections.Generic.List<String> lines =  new System.Collections.Generic.List<String>();


		try{

			  Processdata.processdata.SetFileLock();
			  sr  = new StreamReader(new FileStream(File, FileMode.OpenOrCreate, FileAccess.Read));
			  
			  
				while(sr.Peek() != -1)
	                {
	                 	 
	                 	  BarNumber = sr.ReadLine();
			               PackNumber= sr.ReadLine();
			              lines.Add(BarNumber);  		
	                      continue;
	                     
	                }	                
	                
	                sr.Close(); sr.Dispose();           
	                Processdata.processdata.FileLock=0;	                 
	               
	              return lines;
               
	        }
	        catch(Exception)
	        {
	          Processdata.processdata.FileLock=0;
              return lines;
	        }	     

	} 
};
#pragma warning restore 0436
