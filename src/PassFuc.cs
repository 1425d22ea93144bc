using System;
using System.Windows.Forms;



class PassFuc
{

    public static bool grant(string n, string p, int stl)
    {


        const bool True = true;
        bool exist = false;

        ManagedVector pass1 = GetPassdata.getpassdata();


        int passs1;

        passs1 = pass1._Mysize;
        if (passs1 != 0)
        {
            for (int i3 = 0; i3 < passs1; i3++)
            {
                if (pass1[i3].Name.Equals(n) == True)
                {
                    if (pass1[i3].Password.Equals(p) == True)
                    {
                        if (stl == 1)
                        {
                            exist = True;
                            break;


                        }
                    }
                }
                if (pass1[i3].Name.Equals(n) == True)
                {
                    if (stl == 2)
                    {
                        exist = True;
                        break;
                    }
                }
            }
        }
        return exist;
    }

}
