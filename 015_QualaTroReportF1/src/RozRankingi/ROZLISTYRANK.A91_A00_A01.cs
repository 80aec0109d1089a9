/*
 * Builds a ranking list report: A91 sets the title and a two-row column header, A00 resets state
 * and passes t1 to SqlSorti, and A01 prints one row of t1 and adds it into the totals in t2.
 */
namespace QualaTro.Report.F1.RozRankingi
{
    using QualaTro.Algor;
    
	public partial class ROZLISTYRANK : ReportBase
	{

        public void A91 ()
        {
            raport_strona = true; 
            raport_move = true;
            raport_nazwa = "Lista rankingowa";
            raport_nazwa_rm1 = MiesiacRok((mcKal), (rokKal));
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0",0);
            Draw("STR",tytul,"Verdana",11,1,0,0,0,60,29,0);
            DruP(new string []{"p21","NIP","Kontrahent","Kwota ","Saldo faktur  ","Saldo faktur     ","Wartość"});
            DruP(new string []{"p22","","","faktur","niezapłaconych","przeterminowanych","odsetek"});
        }


		public void A00 ()
        {
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // kolor starts as true so that A01 flips it first, and the first row prints with p02,
            // then the rows alternate.
            t2 = SqlZerujT(t2); naz_kon = ""; kolor = true;
            TOrder= Tabl(new object[]{0});
            TKumul= Tabl(new object[]{0});
            SqlSorti("t1",TOrder,TKumul);
        }



        public void A01 ()
        {
            kolor = !kolor;
            p = kolor ? "p01" : "p02";
            DruY(p,t1[0],t1[1],t1[2],t1[3],t1[4],t1[5]);
            // t2 holds running totals across all rows, starting from the zeroing in A00.
            t2 = TablSum(t2,t1);
        }


    }

}
