/*
 * Prints one employee's two report rows. It advances the row counters and starts a new page every
 * ninth row. It then runs the rzgw_harmon query for the year, month and first id, and passes the
 * returned fields and the array in column five to the p03 and p04 print templates.
 */
namespace QualaTro.Report.H1.HrHarmrzgw
{
  public partial class HARMRZGW1 : QualaTro.Algor.ReportBase
  {
    public void A01()
    {
      lp++;
      // lp1 counts rows on the current page: when it reaches 9, a new page starts and the count
      // drops back to 0.
      if ((++lp1)==9)
      {
        NowaStrona();
        lp1=0;
      }
      
      // k is read by position, so the order of this column list fixes every index used below.
      s2=@"  select * from 	 place.rzgw_harmon(:rr::smallint,:mm::smallint,:idy::text) x
            			(dzial text,opis text,nazwisko text,imie text, nr_prac text, harm text[], wynmc numeric,
            			    stawka numeric,g_nom  numeric, g_praca numeric,d_praca  int,
            		         proc_staz int,staz numeric,brygad numeric,wylad numeric,
            		         nad50 numeric, w_nad50 numeric, nad100 numeric, w_nad100 numeric, noc numeric, w_noc numeric,
            		         szk1 numeric, w_szk1 numeric,szk2 numeric, w_szk2 numeric,szk3 numeric, w_szk3 numeric,zm2 numeric,w_zm2 numeric,
            		         swi numeric, w_swi numeric,niedz numeric, w_niedz numeric, sam numeric,w_sam numeric,razem numeric,
            		         dod1 numeric,dod2 numeric,dod3 numeric,dod4 numeric,premia numeric[])";

      this.SqlSetCommand( s2);
      this.SqlAddParameter("rr", rr);
      this.SqlAddParameter("mm", mm);
      this.SqlAddParameterT<string>("idy", t1[0]);
      this.SqlOpenQuery(1, null);
      k = (object[])this.ReadSelect(1);
      // z holds the harm array: the first row prints elements 0–14, the second prints 15–30.
      z=k[5];
      DruP("p03",lp,k[3],k[7]+" zł",z[0],z[1],z[2],z[3],z[4],z[5],z[6],z[7],z[8],z[9],z[10],
      z[11],z[12],z[13],z[14],
      "\t",k[9],k[21],k[23],k[25],k[27]);
      // The second row prints k[2] and the "Nr:" value from k[4] under the first row's k[3].
      DruP("p04","",k[2],(("Nr: "+k[4])),z[15],z[16],z[17],z[18],z[19],z[20],z[21],z[22],
      z[23],z[24],z[25],z[26],z[27],z[28],z[29],
      z[30],k[10],k[15],k[17],k[19],k[35]);
    }
  }
}
