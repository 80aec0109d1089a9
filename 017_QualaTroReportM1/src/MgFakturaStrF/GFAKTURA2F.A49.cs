using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaStrF
{
    public partial class GFAKTURA2F : ReportBase
    {
        /// <summary>
        /// Prints the item line for the current layout: version 1 continues into A61, any other
        /// version adds a "w11" row carrying t[8].
        /// </summary>
        public void A49()
        {
            if (c_wers==1)
            {
                DruP("p11",t[5],t[7],t[9],t[10],t[11],t[12],t[13],t[14],netto,t[16],vat,brutto);
                // Moves back one line over "p11" only when the client does not print discounts and
                // both t[9] and t[7] are blank after trimming.
                if(!TKlient["druk_rab"] && IsEmpty(Trim(t[9])) && IsEmpty(Trim(t[7])))LineMove(-1,"p11");
                A61();
            }
            else
            {
                DruP("p11",t[5],t[7],t[9],t[10],t[11],t[12],t[13],t[14],netto,t[16],vat,brutto);
                if(!TKlient["druk_rab"] && IsEmpty(Trim(t[9])) && IsEmpty(Trim(t[7])))LineMove(-1,"p11");
                DruY("w11","",t[8]);
            }
        }
    }
}
