/*
 * Looks up one st_stewi row and its two joined lookup codes by the id read from the form, then
 * draws four labelled values on the panel. A00 sets the flag that makes the first A13 call skip
 * its grid refresh, then runs A03.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

using QualaTro.Algor;
namespace QualaTro.Algor.S1.AvSrodki
{
    public class TP03: AlgorBase
	{
        public void A00()
        {
            open_panel_tr01 = true;
            A03();
            return;
        }    
        public void A03()
        {
           R = ReadField("id_st_stewi");
           // When the field is empty nothing is queried or drawn.
           if (!IsEmpty(R[0]))
            {
                // The coalesce calls turn nulls, including rows the left joins fail to match, into
                // empty strings, so each of the four drawn values has text.
                s1 =" select coalesce(nrinw,''),\r\n                               coalesce(s.nazwa,''),\r\n                               coalesce(r.kods,''),\r\n                               coalesce(k.kods,'') \r\n                        from st_stewi s\r\n            \t\t    left join st_rodzs r on r.id=s.id_st_rodzs\r\n            \t\t    left join st_kst k on k.id=s.id_st_kst \r\n                        where s.id=:_id";

                SqlSetCommand(s1);
                SqlAddParameter("_id", R[0]);

                SqlOpenQuery();
                // The four returned values keep the select-list order, and the draws below index
                // them by that order.
                VELSAVIK = ReadSelect();
                font = Tabl("Verdana",12,0);
                font1 = Tabl("Courier New",11,0);
                font2 = Tabl("Verdana",10,0);
                font3 = Tabl("Verdana",10,1);
                color = "0;0;0";
                color1 = "0;0;139";
                color2 = "120;28;16";
                
                colorgr = "0;128;0";
                colored = "240;0;0";
                
                // Labels sit at x 80 and values at x 170, each row 15 units below the last,
                // starting at y 5.
                DrawString("Nr inw.:", "font1", color1, 80, 5);
                DrawString("Nazwa:", "font1", color1, 80, 20);
                DrawString("Rodzaj:", "font1", color1, 80, 35);
                DrawString("KŚT:", "font1", color1, 80, 50);
                DrawString(VELSAVIK[0], "font1", color, 170, 5);
                DrawString(VELSAVIK[1], "font1", color, 170, 20);
                DrawString(VELSAVIK[2], "font1", color, 170, 35);
                DrawString(VELSAVIK[3], "font1", color, 170, 50);
            }
            return ;
        }
        public void A13()
        {
            // The list is skipped on the first pass after A00 and refreshed only when Combo is
            // "CBRODZST"; the flag is then always cleared, so later calls do refresh.
            if(open_panel_tr01==false && Combo=="CBRODZST" ) GridRefresh("TP03");
            open_panel_tr01=false;

        }        
   }
}
