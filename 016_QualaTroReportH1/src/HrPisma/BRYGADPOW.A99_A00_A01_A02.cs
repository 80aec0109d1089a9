using QualaTro.Algor;




namespace QualaTro.Report.H1.HrPisma
{
    public partial class BRYGADPOW : ReportBase
    {
        /// <summary>
        /// The letter's parameters. Its own routine is lost; the letter reads those of the withdrawal letter
        /// BRYGADODW (number, the allowance's date and percent, the letter's date, sort, dismissed staff left out).
        /// </summary>
        public void A99()
        {
            RunAlgor("BRYGADODW", 99);
        }

        public void A00()
        {
            if (IsEmpty(datap))
            { datap = DataNowD(); }
            // lp counts records already printed; A01 uses it to skip the page break before the
            // first record, and A02 advances it.
            lp = 0;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(7);
            TKumul = Tabl(130);

            SqlSorti("t", TOrder, TKumul);

        }

        public void A01()
        {
             // Only records after the first start a new page, so the first one shares the page
             // with the report header.
             if (lp > 0)
            {
                 NowaStrona();
            }
           // Section A10 is drawn twice, at p = 5 and p = 155, with the separator line between
           // them.
           p = 5; A10();
           Draw("STR", "-------------------------------------------------------------------------------------------------------------------------------------------","Arial",12,2,0,0,0,5,145,0);
           p = 155; A10();

        }

        public void A02()
        {

            lp += 1;
        }


    }
}
