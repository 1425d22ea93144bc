/*
 * Stores user names and password hashes in the Users table on "Shiftdata", opening a new
 * connection for each call. Text goes into SQL literals through Escape, and passwords pass through
 * Hash before they are inserted.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Security.Cryptography;

class Users
{
    private static String Escape(String value)
    {
        // Doubling single quotes keeps a value inside its SQL string literal, so it's becomes
        // it''s. Null stays null and concatenates as an empty literal, which still passes NOT
        // NULL.
        return value == null ? null : value.Replace("'", "''");
    }

    // The password is kept only as a salted PBKDF2 hash, "salt:hash" in Base64.
    private static String Hash(String pass)
    {
        // A fresh 16-byte random salt on each call means the same password hashes differently on
        // every save. Checking a password means splitting the stored value at the colon and
        // rederiving with that salt, 10000 iterations and SHA-256.
        byte[] salt = new byte[16];
        using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
        // A null password is hashed as an empty string. The result is 24 Base64 characters of
        // salt, a colon and 44 characters of hash, 69 in all.
        using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(pass ?? "", salt, 10000, HashAlgorithmName.SHA256))
            return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(kdf.GetBytes(32));
    }

    public static void SaveStatic(String name, String pass)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        g.Sql_calculate("INSERT INTO Users("
            + "U_Name"
            + "," + "U_Pass) Values("
            + "'" + Escape(name) + "'"
            + "," + "'" + Escape(Hash(pass)) + "'" + "); Select last_insert_rowid()");

    }

    public static String Save_StaticGETID(String name, String pass)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        object RowID = g.Sql_calculate2("INSERT INTO Users("
            + "U_Name"
            + "," + "U_Pass) Values("
            + "'" + Escape(name) + "'"
            + "," + "'" + Escape(Hash(pass)) + "'" + "); Select last_insert_rowid()");

        if(RowID.ToString().Contains("Fail"))
        {
            RowID = "Fail";
        }

        return RowID.ToString();
    }

    public static void CreateTable()
    {
        //Create a table
        SqlConnection g = new SqlConnection("Shiftdata");
        g.Sql_command("CREATE TABLE if not exists Users(" +
                "U_Id INTEGER," +
                "U_Name TEXT NOT NULL," +
                "U_Pass TEXT NOT NULL," +
                "PRIMARY KEY (U_Id))");
    }

    public static void Delete(int id)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        g.Sql_command("DELETE FROM Users WHERE U_Id = " + id);
    }
    public static void Exist(String name)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        g.Sql_command("Select U_Id AS Id From Users WHERE U_Name = '" + Escape(name) + "'");
    }

    public static System.Data.DataTable Get_TableView()
    {
        //-------------Select from Table---------------------
        SqlConnection g = new SqlConnection("Shiftdata");
        return g.Sql_datagrid("Select U_Id AS Id,U_Name AS Name,U_Pass AS Pass From Users");
    }
}
