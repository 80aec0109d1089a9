/*
 * Prepares the KONTRROZFAK report run: it sets the mode flag with its label and count, colours two
 * columns, prints the header, then zeroes the counters and the SQL tables before sorting table "t"
 * by TOrder.
 */
namespace QualaTro.Report.F1.RozPln
{
    using QualaTro.Algor;

    public partial class KONTRROZFAK : ReportBase
    {
        public void A00()
        {

            selekcja = true;//: selekcja  //tu logika selekcji


            TKont = ReadField("id");//dane konfiguracyjne raportu 

            // Empty zl_ak falls back to "A", so c_za becomes "Akwiz." and i_za 4; only "Z" gives
            // 12.
            zl_ak = (IsEmpty(zl_ak)) ? "A" : zl_ak;
            c_za = (zl_ak == "Z") ? "Zlec." : "Akwiz.";
            i_za = (zl_ak == "Z") ? 12 : 4;

            // Twelve passes (s = 0 to 11), with the last two colour values swapped between p01 and
            // p11.
            for (int s = 0; s <= 11; s++)
            {
                ColorColumn("p01", s, 0, 68, 16);
                ColorColumn("p11", s, 0, 16, 68);
            }
            colp = true; p_1 = "p01";

            // An empty syntet is treated as false.
            syntet = (IsEmpty(syntet)) ? false : syntet;


            raport = "KONTRROZFAK";//nr raportu


            A99();//: naglowek

            A90();  //nowa strona

            Header(raport, 91);


            lp_2 = 0; lp_3 = 0; lp_4 = 0; lp_5 = 0;

            t2 = SqlZerujT(t2);
            t3n = SqlZerujT(t3n);
            t4n = SqlZerujT(t4n);
            t5n = SqlZerujT(t5n);


            t3z = SqlZerujT(t3z);
            t4z = SqlZerujT(t4z);
            t5z = SqlZerujT(t5z);




            nz = "";

            TOrder = Tabl(13);

            if (syntet)
            {

                // Only the syntet path passes the extra argument 11.
                SqlSorti("t", TOrder, TKumul, 11);

            }
            else
            {
                SqlSorti("t", TOrder, TKumul);
            }




        }
    }
}
