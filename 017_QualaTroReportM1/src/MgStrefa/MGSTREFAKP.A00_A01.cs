/*
 * A00 prepares the report by hiding a column if needed, printing the header, zeroing the t2 totals
 * and sorting t. A01 then prints one row and adds it to t2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAKP : ReportBase



    {

        public void A00()
        {

            // An empty flag counts as false, and column 4 of p is hidden whenever the flag ends up
            // false.
            if (!(wart2hide = IsEmpty(wart2hide) ? false : wart2hide))
               ColumnHide("p", 4);




            selekcja = false;
           RunAlgor(raportShort, 90);

            Header(raportShort, 91);
            lp_2 = 0;

            t2 = SqlZerujT(t2);

            TOrder = Tabl(0);
            TKumul = Tabl(1);


            SqlSorti("t", TOrder, TKumul);
 
        }

        public void A01()
        {


            typ = t[0];

            // Type A takes its label from t[3], and any unlisted type prints a blank label.
            if (typ == "A")
                naz = t[3];
            else if (typ == "B")
                naz = "ZWROTY";
            else if (typ == "C")
                naz = "WYMIANY";
            else if(typ == "D")
                naz = "DUPLIKATY";
            else
                naz = "";



            DruP("p01", naz, t[5], t[6], t[7], t[8]);

            t2 = TablSum(t2, t);

        }



    }
}
