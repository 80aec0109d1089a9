/*
 * Prints one detail row from the array t into a paged report, keeping page and sheet position
 * ranges across calls. On the first call it records the starting position. While the flag ns is
 * set, it runs two parameterized queries and starts a new page. Whenever the row counter p1
 * reaches p2, it prints page and sheet totals and opens another page.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{          
    public partial class BTI02RAP : ReportBase
    {
        public void A01()
        {
            lpp= lpp+1;
            p3=p3+1;
            // p3 counts calls, so this block runs only once: t[0] starts both ranges.
            if(p3==1)
            { 
                lpa0=t[0];
                lps0=t[0];
                _nrstrony=_nrstrony+1;
            }
            
            // After loading and printing the page start, ns is cleared, so later calls skip the
            // queries while it stays false.
            if(ns)
            {
                s4=Replace(s2,"<WHERE>" , " a.id=:id");
                SqlSetCommand(s4);    
                SqlAddParameterT<long>("id",t[7] );
                SqlOpenQuery( );             
                Dane=(object[])ReadSelect();
                s4=Replace(s1,"<WHERE>" , " grp.id=:idg");
                SqlSetCommand(s4);
                SqlAddParameterT<long>("idg",t[8] );
                SqlOpenQuery( );
                TGr=(object[])ReadSelect();
                NowaStrona();
                PartAdd(true);
                ns=false;       
                lps0=t[0];     
            }
            
            p1= p1+1;
            if(p1==p2)
            {   
                DruP("p04","","Razem strona nr "+ToString(_nrstrony)+" od poz. "+ToString(lps0)+" do poz. "+ToString(lps1),"","","","","","");
                DruP("p04","","Razem arkusz nr "+Dane[7]+" od poz. "+ToString(lpa0)+" do poz. "+ToString(lpa1),"","","","","","");
                NowaStrona();
                // Moving p2 by 35 breaks pages every 35 rows: if p2 were 35, totals print at p1
                // 35, then 70.
                p2=p2+35;
                lps0=t[0];
                _nrstrony=_nrstrony+1;
            }
            DruP("p03",t[0],t[1],t[2],t[3],t[4],t[5],"",t[9]);
            // These update after printing, so the next totals line ends at this row's t[0].
            lpa1=t[0];
            lps1=t[0];
            lporz_max=t[0];
        }
    }
}
