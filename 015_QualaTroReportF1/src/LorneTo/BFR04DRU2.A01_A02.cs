/*
 * Report body steps. A01 takes the current row t and sets a break flag when its id differs from
 * the previously stored one. It passes that flag to the page and part calls, then queries the
 * positions for that id and hands the read rows to SqlSorti. A02 only resets p2.
 */
#pragma warning disable 109

using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using QualaTro.Algor;


namespace QualaTro.Report.F1.LorneTo
{
    //---------------------------------------- REPORT ------------------------------
    public partial class BFR04DRU2 : ReportBase
    {
        //------------- body procedure
        public void A01()
        {
            il_kop = t[3];
            Osoba = Tabl("");

            var os = t[1];

            // An id_old of -1 or below skips the break. For example, with id_old 5 and os 7, c
            // becomes true, while a repeated id leaves c false.
            if (id_old > -1 && id_old != os)
            {
                c = true;
            }
            else
            {
                c = false;
            }
            // This is stored after the comparison so that the next call compares against this
            // row's id.
            id_old = os;

            NowaStrona(c);
            PartAdd(c);
            Header(raport, 91);

            s2 = @"
            	select
            		poz.nr_dowodu,
            		to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		to_char(poz.term_p,'dd.mm.yyyy'::text),
            		' '::varchar,
            		coalesce(poz.kwota,0),
            		coalesce(poz.dni_zwloki,0),
            		coalesce(poz.k_odsetek,0),
            		nota.osoba
            	from ks_notaods nota
            	left join ks_notaods_poz poz on poz.id_ks_notaods=nota.id
            	where nota.id=:id ;
            	";

            SqlSetCommand(s2);

            // The parameter name must match :id in the query text. It is the same t[1] value held
            // in os.
            SqlAddParameter("id", t[1]);

            SqlOpenQuery(1);
            t1 = ((object[])ReadSelect(1));

            // TOrder and TKumul are recreated right before the sort, so each call passes new
            // tables to SqlSorti.
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti(1, "t1", TOrder, TKumul, 20);
        }

        public void A02()
        {
            p2 = 0;
        }
    }
}
