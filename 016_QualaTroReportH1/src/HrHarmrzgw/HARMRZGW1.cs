/*
 * Sets up the HARMRZGW1 report: it picks a department filter, reads the period and row, then runs
 * algorithm 91 with selekcja set and installs the header, footer and sort.
 */
using QualaTro.Algor;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;


namespace QualaTro.Report.H1.HrHarmrzgw
{    public partial class HARMRZGW1 : ReportBase
    { public void A00()
        {
            lp = 0;
            lp1 = 0;
            _dzial = GetToolStripValue("HR05V2", "HR05V2_dzial");
            T = (object[])ReadField(new string[] { "okr_zatr", "id", "dzialy" });
            // A toolstrip value of "." clears the department filter, so D holds one empty entry
            // and no lookup runs.
            if (((_dzial == "."))) { _dzial = ""; D = (object[])Tabl(new object[] { "" });  }
            else { _dzial = T[2];
                // Otherwise the T[2] code is looked up in the 'DZIAŁ' dictionary and returned as
                // code and description.
                SqlSetCommand(@" select poz.kods||' '||poz.opis as k from ka_slownik 	sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'  and poz.kods=:_dzial  ", 0);
                SqlAddParameterT<string>("_dzial", _dzial);
                SqlOpenQuery(0);
                D = (object[])ReadSelect(0);
            }
            // Splitting T[0] on "-" gives rr from part 0 and mm from part 1.
            d = "-"; rr = ToInt(Trim(Split(T[0], d, 0)));
            mm = ToInt(Trim(Split(T[0], d, 1)));
            st = (object)GridSelRow();
            // With no grid row selected, T[1] is used.
            if (IsEmpty(st)) st = T[1];
            A90();
            selekcja = true;
            RunAlgor( "HARMRZGW1", 91);
            selekcja = false;
            Header( "HARMRZGW1", 91);
            Footer( "HARMRZGW1", 92);
            TOrder = (object[])Tabl(new object[] { 0 });
            TKumul = (object[])Tabl(new object[] { 0 });
            SqlSorti("t1", TOrder, TKumul);
        }
    }
}
