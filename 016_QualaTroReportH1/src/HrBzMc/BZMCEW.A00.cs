/*
 * Chooses a year and month for the report, either from the grid's selected row and its okr_zatr
 * field or from rokKala/mcKala. It then runs algorithms 89 and 90, prints header 93 and starts a
 * sorted pass over "t".
 */
using QualaTro;
using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZMCEW:ReportBase
    {   
        public void A00()
        {
            // Empty values and the literal text "selekcja" both count as false, so only a real
            // true selects the second branch.
            if(IsEmpty(selekcja)) selekcja = false;
            if(ToString(selekcja)== "selekcja") selekcja = false;
            selekcja=Coalesce(selekcja,false);
            if(selekcja == false)
            {
                st	= GridSelRow();
                T	= ReadField("id","okr_zatr");
                d	="-";
                // T[1] is split on "-". Piece 0 becomes the year and piece 1 the month, each
                // trimmed before conversion.
                rok_a = ToInt(Trim(Split(T[1],d,0)));
                mc_a = ToInt(Trim(Split(T[1],d,1)));
                // When no grid row is selected, the first value read from the fields is used
                // instead.
                if(IsEmpty(st)){st	= ToString(T[0]);}
            }
            else
            {
                // When selekcja is set, the period comes from rokKala and mcKala rather than from
                // the grid.
                rok_a = rokKala;
                mc_a = mcKala;
            }
            RunAlgor(raportShort,89);
            RunAlgor(raportShort,90);
            Header(raportShort,93);
            b_strona	= false;

            old_sort	= "><><";
            new_sort	= "";
            TOrder		= Tabl(0,3);
            TKumul      = Tabl(60);
            SqlSorti("t",TOrder,TKumul);
        }
    }
}
