/*
 * Stores pack rows in a Pack table through a SqlConnection built with the name "Shiftdata",
 * writing each SQL statement as concatenated text. CreateTable has to have run before the save,
 * delete and view methods, which all target that table. The two save methods build the same insert
 * and differ only in whether the new row id comes back to the caller.
 */
using System;
using System.Linq;

    class Packs
    {
        public static void SaveStatic(int gid, String num, int stats, int active, int newpos, int fixpos)
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            String a = ",", b = "'";
            // Single quotes are doubled so the pack number stays one SQL text literal: gid 3 with
            // num A'1 gives Values(3,'A''1',...).
            num = num == null ? null : num.Replace("'", "''");

            // The trailing last_insert_rowid query asks for the new P_ID, but this method ignores
            // whatever Sql_calculate produces.
            S.Sql_calculate("INSERT INTO Pack(P_GID,P_Num,P_Stats,P_Active,P_NewPos,P_FixPos) Values(" + gid + a + b + num + b + a + stats + a + active + a + newpos + a + fixpos + ")" + "; Select last_insert_rowid()");


        }

        public static String Save_StaticGETID(int gid, String num, int stats, int active, int newpos, int fixpos)
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            String a = ",", b = "'";
            num = num == null ? null : num.Replace("'", "''");
            Object x = S.Sql_calculate2("INSERT INTO Pack(P_GID,P_Num,P_Stats,P_Active,P_NewPos,P_FixPos) Values(" + gid + a + b + num + b + a + stats + a + active + a + newpos + a + fixpos + ")" + "; Select last_insert_rowid()");
            // Any result whose text contains Fail is reduced to the plain string Fail, so callers
            // compare against that one value; otherwise they get the new id as text.
            if (x.ToString().Contains("Fail") == true)
            {
                x = "Fail";
            }
            return x.ToString();
        }

        public static void CreateTable()
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            // if not exists lets this run on every start without error; the save methods never
            // supply P_ID, so the database fills it as the INTEGER primary key.
            S.Sql_command(
                  "CREATE TABLE if not exists Pack("
                  + "P_ID INTEGER," 
                  + "P_GID INTEGER NOT NULL," 
                  + "P_Num TEXT NOT NULL,"
                  + "P_Stats INTEGER NOT NULL,"
                  + "P_Active INTEGER NOT NULL," 
                  + "P_NewPos INTEGER NOT NULL," 
                  + "P_FixPos INTEGER NOT NULL,"
                  + "PRIMARY KEY (P_ID))"
                 );
        }

        public static void Delete(int id)
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            S.Sql_command("DELETE FROM Pack WHERE P_ID = " +id);
        }

        public static void Exist(int gid)
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            S.Sql_command("Select P_ID AS ID From Pack WHERE P_GID = " + gid);
        }

        public static System.Data.DataTable Get_TableView()
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            return S.Sql_datagrid("Select P_ID AS ID,P_GID AS GID,P_Num AS Num,P_Stats AS Stats,P_Active AS Active,P_NewPos AS NewPos,P_FixPos AS FixPos From Pack");
        }
    }
