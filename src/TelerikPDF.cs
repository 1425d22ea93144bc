/*
 * Builds SQL fragments for report queries, each chosen by a ConfigValue flag. The select-list
 * pieces begin with a comma so they can be appended to a column list.
 */
using System;
using System.Windows.Forms;

class TelerikPDF
{
    public static int reportId=0;
    public static String getDropValue()
    {
        if (ConfigValue.Get_ShowDropValue() == true)
        {
            // Total Drop is sales minus cash and Over/Short is Rp_Actual minus that: sales of
            // 100+50 and cash of 20+10 give 120, so an actual of 115 gives -5.
            return ",('$' || ((Rp_ScratchSale+Rp_OnlineSale)-(Rp_ScratchCash+Rp_OnlineCash))) AS 'Total Drop'"
             + ",('$' || Rp_Actual) AS 'Actual Drop',(Rp_Actual - ((Rp_ScratchSale+Rp_OnlineSale)-(Rp_ScratchCash+Rp_OnlineCash))) AS 'Over/Short'";
        }

        else
        {
            return "";
        }
    }

    public static String  GetBoxOrNum()
    {
         return ConfigValue.Get_BoxSort() == true ? "Box" : "#";
    }

    public static String getVendingString()
    {
        if (ConfigValue.Get_vendingMachine() == true)
        {
            // With the vending flag set, rows with Rtda_Type 4 are left out.
            return " AND (Rtda_Type = 1 OR Rtda_Type = 5 OR Rtda_Type = 6 OR Rtda_Type = 3)";
        }
        else
        {
            return " AND (Rtda_Type = 1 OR Rtda_Type = 4 OR Rtda_Type = 5 OR Rtda_Type = 6 OR Rtda_Type = 3)";
        }
    }

    public static String getProfitValue()
    {
        if (ConfigValue.Get_ShowProfit() == true)
        {
            return ",('$' || Rp_Profit) AS 'Scratch Profit'";
        }

        else
        {
            return "";
        }
    }

    static double defaultLeftIndent = 50.0;
    static double defaultLineHeight = 20.0;
}
