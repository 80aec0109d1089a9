/*
 * Loads the data for a report: company header fields into TFirma, an output path into TPath, and
 * one ks_kompensata record with both linked counterparties into Kont. Each query runs as set
 * command, open, then ReadSelect, so each result comes from the query just opened.
 */
using System.Linq;
using System.Linq.Expressions;
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class GVFR20TR : ReportBase
    {
      
        public void A90()
        {
            SqlSetCommand(" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,opis,druk_stop FROM iksys.v_firma1 ");
            SqlOpenQuery();
            TFirma = ReadSelect();

            SqlSetCommand("SELECT path FROM ik_path where lp='5' ");
            SqlOpenQuery();
            TPath = ReadSelect();

            // The value read from ik_path is replaced by GetPath(); the "pathEports" lookup is
            // used only when that result is empty.
            TPath[0] = GetPath();

            if (IsEmpty(TPath[0]))
            {
                TPath[0] = GetPath("pathEports");
            }

            // Both counterparties reuse the same column aliases, so their columns differ only by
            // position. Left joins still return the record, with null counterparty fields, when a
            // counterparty link is missing.
            s1 = @"
            select
            	kontr1.nazwa1 as nazwa1,
            	kontr1.nazwa2 as nazwa2,
            	kontr1.nazwa3 as nazwa3,
            	kontr1.kod as kod,
            	coalesce(kontr1.miejsce,kontr1.poczta) as miejsce,
            	kontr1.ulica,
            	kontr1.nr_kontr,
            	s.numer,
            	s.id,
            	s.opis_alg,
            	to_char(s.data,'dd.mm.yyyy'::text),
            	s.kwotn::text,
            	kontr2.nazwa1 as nazwa1,
            	kontr2.nazwa2 as nazwa2,
            	kontr2.nazwa3 as nazwa3,
            	kontr2.kod as kod,
            	coalesce(kontr2.miejsce,kontr2.poczta) as miejsce,
            	kontr2.ulica,
            	kontr2.nr_kontr
            	from ks_kompensata s
            	left join kontr_perso kont1 on s.id_kontr_perso1=kont1.id
            	left join kontr_perso kont2 on s.id_kontr_perso2=kont2.id
            	left join kontr kontr1 on kont1.id_kontr=kontr1.id
            	left join kontr kontr2 on kont2.id_kontr=kontr2.id  where s.id=:id
            ";
            SqlSetCommand(s1);
            SqlOpenQuery();
            Kont = ReadSelect();
        }
    }
}
