/*
 * Reads and writes rows of the VendorInvoice table, whose columns the public fields mirror.
 * Instance methods build their SQL from the fields, and the static ones build it from their
 * arguments. Each call opens a new SqlConnection on "Reports" and sends one statement as a string.
 * Text values go through Escape and sit inside single quotes, while numbers are concatenated
 * directly.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;

public class VendorInvoice
{
    /// <summary>
    /// This is the row's key, and only Update's WHERE clause uses it; inserts leave it out so the
    /// database assigns it.
    /// </summary>
    public int ID;
    public int VDRID;
    public String INVOICE;
    public Double TOTAL;
    public String PAYMENT;
    public String CHECK;
    public String USER;
    public int RTID;

    public VendorInvoice(int id, int vdrid, String invoice, Double total, String payment, String check, String user, int rtid)
    {
        this.ID = id;
        this.VDRID = vdrid;
        this.INVOICE = invoice;
        this.TOTAL = total;
        this.PAYMENT = payment;
        this.CHECK = check;
        this.USER = user;
        this.RTID = rtid;      
    }

    /// <summary>
    /// The text fields start empty rather than null, so a Save straight after this writes '' into
    /// the NOT NULL payment column.
    /// </summary>
    public VendorInvoice()
    {
        this.ID = 0;
        this.VDRID = 0;

        String empty = "";
        this.INVOICE = empty;
        this.TOTAL = 0.00;
        this.PAYMENT = empty;
        this.CHECK = empty;
        this.USER = empty;
        this.RTID = 0;
    }

    /// <summary>
    /// Doubles each single quote so the value stays one SQL literal; for example, O'Neil becomes
    /// O''Neil. A null passes through, and string concatenation turns it into an empty literal, not
    /// SQL NULL.
    /// </summary>
    private static String Escape(String value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Inserts the fields as a new row. The id selected after the insert is ignored here, so use
    /// Save_GETID when that id is needed.
    /// </summary>
    public void Save()
    {
        SqlConnection con = new SqlConnection("Reports");

        String comma = ",";
        String quotation = "'";

        // Total is written in the invariant culture, with '.' as the decimal separator.
        con.Sql_calculate("INSERT INTO VendorInvoice(VdrIn_VdrID,VdrIn_Invoice,Vdrln_Total,VdrIn_Payment,Vdrln_Check,Vdrln_User,Vdrln_RtID) " +
        "Values(" + this.VDRID + comma + quotation + Escape(this.INVOICE) + quotation + comma + this.TOTAL.ToString(CultureInfo.InvariantCulture) + comma + quotation + Escape(this.PAYMENT) + quotation + comma + quotation + Escape(this.CHECK) + quotation + comma + quotation + Escape(this.USER) + quotation + comma + this.RTID + "); Select last_insert_rowid()");
        
    }

    public String Save_GETID()
    {
        SqlConnection con = new SqlConnection("Reports");

        String comma = ",";
        String quotation = "'";

        Object id = con.Sql_calculate2("INSERT INTO VendorInvoice(VdrIn_VdrID,VdrIn_Invoice,Vdrln_Total,VdrIn_Payment,Vdrln_Check,Vdrln_User,Vdrln_RtID) " +
        "Values(" + this.VDRID + comma + quotation + Escape(this.INVOICE) + quotation + comma + this.TOTAL.ToString(CultureInfo.InvariantCulture) + comma + quotation + Escape(this.PAYMENT) + quotation + comma + quotation + Escape(this.CHECK) + quotation + comma + quotation + Escape(this.USER) + quotation + comma + this.RTID + "); Select last_insert_rowid()");

        // Any result whose text contains "Fail" is reduced to exactly "Fail", so callers can
        // compare against that one string; otherwise the new row id comes back as text.
        if (id.ToString().Contains("Fail") == true)
        {
            id = "Fail";
        }

        return id.ToString();
    }

    /// <summary>
    /// Runs the same insert as Save, built from the arguments, for callers that hold no
    /// VendorInvoice object.
    /// </summary>
    public static void SaveStatic(int vdrid, String invoice, Double total, String payment, String check, String user, int rtid)
    {
        SqlConnection con = new SqlConnection("Reports");

        String comma = ",";
        String quotation = "'";

        con.Sql_calculate("INSERT INTO VendorInvoice(VdrIn_VdrID,VdrIn_Invoice,Vdrln_Total,VdrIn_Payment,Vdrln_Check,Vdrln_User,Vdrln_RtID) " +
        "Values(" + vdrid + comma + quotation + Escape(invoice) + quotation + comma + total.ToString(CultureInfo.InvariantCulture) + comma + quotation + Escape(payment) + quotation + comma + quotation + Escape(check) + quotation + comma + quotation + Escape(user) + quotation + comma + rtid + "); Select last_insert_rowid()");

    }

    /// <summary>
    /// This is the static counterpart of Save_GETID, with the same "Fail" handling.
    /// </summary>
    public static String Save_StaticGETID(int vdrid, String invoice, Double total, String payment, String check, String user, int rtid)
    {
        SqlConnection con = new SqlConnection("Reports");

        String comma = ",";
        String quotation = "'";

        Object id = con.Sql_calculate2("INSERT INTO VendorInvoice(VdrIn_VdrID,VdrIn_Invoice,Vdrln_Total,VdrIn_Payment,Vdrln_Check,Vdrln_User,Vdrln_RtID) " +
        "Values(" + vdrid + comma + quotation + Escape(invoice) + quotation + comma + total.ToString(CultureInfo.InvariantCulture) + comma + quotation + Escape(payment) + quotation + comma + quotation + Escape(check) + quotation + comma + quotation + Escape(user) + quotation + comma + rtid + "); Select last_insert_rowid()");

        if (id.ToString().Contains("Fail") == true)
        {
            id = "Fail";
        }

        return id.ToString();
    }

    

    /// <summary>
    /// Overwrites every column except the key on the row whose VdrIn_Id equals ID, so every field
    /// must hold its current value, not only the changed ones.
    /// </summary>
    public void Update()
    {
        SqlConnection con = new SqlConnection("Reports");

        String comma = ",";
        String quotation = "'";

        con.Sql_command("UPDATE VendorInvoice " +
        " SET " + "VdrIn_VdrID = " + VDRID + comma +
        "VdrIn_Invoice = " + quotation + Escape(INVOICE) + quotation + comma +
        "Vdrln_Total = " + TOTAL.ToString(CultureInfo.InvariantCulture) + comma +
        "VdrIn_Payment = " + quotation + Escape(PAYMENT) + quotation + comma +
        "Vdrln_Check = " + quotation + Escape(CHECK) + quotation + comma +
        "Vdrln_User = " + quotation + Escape(USER) + quotation + comma +
        "Vdrln_RtID = " + RTID +
        " WHERE VdrIn_Id = " + ID);
    }

    /// <summary>
    /// The if not exists clause makes repeated calls harmless. Column names mix the prefixes VdrIn_
    /// and Vdrln_, and every statement in this class must spell them the same way. VdrIn_Id, as the
    /// INTEGER PRIMARY KEY, is the value that last_insert_rowid returns after an insert.
    /// </summary>
    public static void CreateTable()
    {
        SqlConnection con = new SqlConnection("Reports");

        con.Sql_command("CREATE TABLE if not exists VendorInvoice(" +
        "VdrIn_Id INTEGER," +
        "VdrIn_VdrID INT NOT NULL," +
        "VdrIn_Invoice TEXT NULL," +
        "Vdrln_Total DOUBLE NOT NULL," +
        "VdrIn_Payment TEXT NOT NULL," +
        "Vdrln_Check TEXT NULL," +
        "Vdrln_User TEXT NULL," +
        "Vdrln_RtID INT NULL," +
        "PRIMARY KEY (VdrIn_Id))");
    }

    public static void Delete(int id)
    {
        SqlConnection con = new SqlConnection("Reports");

        con.Sql_command("DELETE FROM VendorInvoice" + " WHERE VdrIn_Id = " + id);
    }

    public static void Exist(int vdrid)
    {
        SqlConnection con = new SqlConnection("Reports");

        con.Sql_command("Select VdrIn_Id AS Id From VendorInvoice" + " WHERE VdrIn_VdrID = " + vdrid);
    }

    /// <summary>
    /// Returns all rows with their columns renamed to short headers; Check is double-quoted because
    /// CHECK is an SQL keyword.
    /// </summary>
    public static DataTable Get_TableView()
    {
        SqlConnection con = new SqlConnection("Reports");

        return con.Sql_datagrid("Select VdrIn_Id AS Id," + "VdrIn_VdrID AS VdrID," + "VdrIn_Invoice AS Invoice," + "Vdrln_Total AS Total," + "VdrIn_Payment AS Payment," +
        "Vdrln_Check AS \"Check\"," + "Vdrln_User AS User," + "Vdrln_RtID AS RtID From VendorInvoice");
    }



}
