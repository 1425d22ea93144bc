/*
 * Holds three static values shared by the whole program; unless set, they read false,
 * DateTime.MinValue and null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.CodeDom.Compiler;
using System.Windows.Forms;

namespace Globals
{
    static class GlobalClass
    {
        public static Boolean Set_TicketType;
        public static System.DateTime creationdate;
        public static String usertype;
    }
}
