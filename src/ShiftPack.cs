/*
 * Stores rows of five integers in a ShiftPack table through a SqlConnection built with the name
 * "database" rather than the "Shiftdata" name used for Pack and Lshift. SP_Lsid and SP_Inid hold
 * other ids by value only, with no foreign keys declared. The methods follow the same create,
 * insert, delete, lookup and view pattern as the other table classes.
 */
using System;
using System.Linq;

    class ShiftPack
    {
        public static void SaveStatic(int inid, int box, int cposition, int lposition, int lsid)
        {
            SqlConnection S = new SqlConnection("database");
            String a = ",";
            // Every value is an int, so no quoting or escaping is needed: inid 7, box 2, cposition
            // 10, lposition 3 and lsid 4 give Values(7,2,10,3,4).
            S.Sql_calculate("INSERT INTO ShiftPack(SP_Inid,SP_Box,SP_Cposition,SP_Lposition,SP_Lsid) Values(" + inid + a + box + a + cposition + a + lposition + a + lsid + ")" + "; Select last_insert_rowid()");
        }

         public static String Save_StaticGETID(int inid, int box, int cposition, int lposition, int lsid)
         {
             SqlConnection S = new SqlConnection("database");
             String a = ",";
             Object x = S.Sql_calculate2("INSERT INTO ShiftPack(SP_Inid,SP_Box,SP_Cposition,SP_Lposition,SP_Lsid) Values(" + inid + a + box + a + cposition + a + lposition + a + lsid + ")" + "; Select last_insert_rowid()");
             // Callers get the new SP_Id as text, or Fail when the raw result's text contains
             // Fail.
             if (x.ToString().Contains("Fail") == true)
             {
                 x = "Fail";
             }
             return x.ToString();
         }

        public static void CreateTable()
        {
            SqlConnection S = new SqlConnection("database");
            // SP_Box may be NULL in the table, but the save methods take a plain int for it and so
            // always store a number.
            S.Sql_command(
                  "CREATE TABLE if not exists ShiftPack("
                  +"SP_Id INTEGER,"
                  +"SP_Inid INTEGER NOT NULL,"
                  +"SP_Box INTEGER NULL,"
                  +"SP_Cposition INTEGER NOT NULL,"
                  +"SP_Lposition INTEGER NOT NULL,"
                  +"SP_Lsid INTEGER NOT NULL,"
                  +"PRIMARY KEY (SP_Id))"
                 );
        }

        public static void Delete(int id)
        {
            SqlConnection S = new SqlConnection("database");
            S.Sql_command("DELETE FROM ShiftPack WHERE SP_Id = " + id);
        }

        public static void Exist(int inid)
        {
            SqlConnection S = new SqlConnection("database");
            S.Sql_command("Select SP_Id AS Id From ShiftPack WHERE SP_Inid = " + inid);
        }

        public static System.Data.DataTable Get_TableView()
        {
            SqlConnection S = new SqlConnection("database");
            return S.Sql_datagrid("Select SP_Id AS Id,SP_Inid AS Inid,SP_Box AS Box,SP_Cposition AS Cposition,SP_Lposition AS Lposition,SP_Lsid AS Lsid From ShiftPack");
        }
    }
