/*
 * Keeps shift rows in an Lshift table through a SqlConnection built with the name "Shiftdata", in
 * the same pattern as the Pack code. It provides a create-if-missing table, inserts with or
 * without the new id coming back, deletion by id, a select keyed by shift number, and a full view
 * under short column aliases.
 */
using System;
using System.Linq;

    class Shift
    {
        public static void SaveStatic(int num, int type, String date, String time, int userid, int cycle)
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            String a = ",", b = "'";
            // Date and time are the only quoted TEXT values, so only they have their single quotes
            // doubled; a null skips Replace instead of throwing.
            date = date == null ? null : date.Replace("'", "''");
            time = time == null ? null : time.Replace("'", "''");
            // The integers go in unquoted: num 5, type 1, userid 2 and cycle 0 become 5, 1, 2 and
            // 0 in the Values list around the two quoted texts.
            S.Sql_calculate("INSERT INTO Lshift(LS_num,LS_type,LS_date,LS_time,LS_userid,LS_Cycle) Values(" + num + a + type + a + b + date + b + a + b + time + b + a + userid + a + cycle + ")" + "; Select last_insert_rowid()");
        }

        public static String Save_StaticGETID(int num, int type, String date, String time, int userid, int cycle)
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            String a = ",", b = "'";
            date = date == null ? null : date.Replace("'", "''");
            time = time == null ? null : time.Replace("'", "''");
            Object x = S.Sql_calculate2("INSERT INTO Lshift(LS_num,LS_type,LS_date,LS_time,LS_userid,LS_Cycle) Values(" + num + a + type + a + b + date + b + a + b + time + b + a + userid + a + cycle + ")" + "; Select last_insert_rowid()");
            // Callers get the new LS_id as text, or the literal Fail whenever the raw result's
            // text contains Fail.
            if (x.ToString().Contains("Fail") == true)
            {
                x = "Fail";
            }
            return x.ToString();
        }

        public static void CreateTable()
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            // LS_Cycle is the only nullable column, yet both save methods take an int for it and
            // so always store a number; date and time are kept as text.
            S.Sql_command(
                  "CREATE TABLE if not exists Lshift("
                  + "LS_id INTEGER,"
                  + "LS_num INTEGER NOT NULL,"
                  + "LS_type INTEGER NOT NULL,"
                  + "LS_date TEXT NOT NULL,"
                  + "LS_time TEXT NOT NULL,"
                  + "LS_userid INTEGER NOT NULL,"
                  + "LS_Cycle INTEGER NULL,"
                  + "PRIMARY KEY (LS_id))"
                 );
        }

        public static void Delete(int id)
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            S.Sql_command("DELETE FROM Lshift WHERE LS_id = " + id);
        }

        public static void Exist(int num)
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            // The rows this select finds are handed to Sql_command, and nothing is returned to the
            // caller.
            S.Sql_command("Select LS_id AS id From Lshift WHERE LS_num = "+num);
        }

        public static System.Data.DataTable Get_TableView()
        {
            SqlConnection S = new SqlConnection("Shiftdata");
            return S.Sql_datagrid("Select LS_id AS id,LS_num AS num,LS_type AS type,LS_date AS date,LS_time AS time,LS_userid AS userid,LS_Cycle AS Cycle From Lshift");
        }
    }
