/*
 * Builds a report listing the rows of one compensation document. A01 starts a new page, loads
 * every position of the document with t[8] as its id into t1, and sorts it. A02 clears p2, and A20
 * prints one row of t1 and adds its amount to a running total.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class GVFR20TR : ReportBase
    {
        public void A01()
        {
            NowaStrona(true);
            // The amount is set only for positions flagged 'N' or 'Z' and is null for any other
            // flag. Left joins keep positions that have no contractor.
            s2 = @"
            	select
            		poz.nr_dowodu,
            		to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		to_char(poz.term_p,'dd.mm.yyyy'::text),
            		case when poz.nal_zob = 'N' then coalesce(poz.kwota,0)
            		     when poz.nal_zob = 'Z' then coalesce(poz.kwota,0) end as kwota,
            		coalesce(s.osoba,' '),
            		poz.nal_zob as nal_zob,
            		kontr.nip,
            		kontr.nazwa1,
            		kontr.nazwa2,
            		kontr.nazwa3,
            		kontr.skrot
            	from ks_kompensata s
            	left join ks_kompensata_poz poz on poz.id_ks_kompensata=s.id
            	left join kontr_perso kont on poz.id_kontr_perso=kont.id
            	left join kontr kontr on kont.id_kontr=kontr.id
            	where s.id=:_id ;
            	";
            SqlSetCommand(s2);
            SqlAddParameter("_id", t[8]);
            SqlOpenQuery(1);
            t1 = (object[])ReadSelect(1);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti(1, "t1", TOrder, TKumul, 20);
        }
        public void A02()
        {
            p2 = 0;
        }
        public void A20()
        {
            LineMin(1, "p04");
            LineMinAdd(1, "p03");
            // Prints number, both dates, amount, tax id and the first two name parts. The person
            // and the flag columns are skipped.
            DruY("p03", " ", t1[0], t1[1], t1[2], t1[3], t1[6], t1[7] + " " + t1[8]);
            // Adds this row's amount to the "Razem:" total.
            DTVAdd("SUMA", "Razem:", t1[3]);
        }
    }
}
