/*
 * Loads report data through the base report's shared query state, setting a command, opening it
 * and reading the first row each time: company details into TFirma, an output path into TPath, and
 * the record selected by the FR05.id parameter into Kont.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR05DRU : ReportBase
    {
        public void A90()
        {
            base.SqlSetCommand(" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,opis,druk_stop FROM iksys.v_firma1 ");
            base.SqlOpenQuery();
            base.TFirma = (object[])base.ReadSelect(0);

            base.SqlSetCommand(" SELECT path FROM ik_path where lp='5' ");
            base.SqlOpenQuery();
            base.TPath = (object[])base.ReadSelect(0);

            // GetPath(0) replaces the path read by the query, and the named setting is used only
            // when that comes back empty.
            base.TPath[0] = base.GetPath(0);

            if (IsEmpty(base.TPath[0]))
            {
                base.TPath[0] = base.GetPath("pathEports");
            }

            // Left joins keep the ks_wezwanie row even without a linked person or contractor, and
            // miejsce falls back to poczta when null.
            base.s1 = @"
            	select
            		kontr.nazwa1 as nazwa1,
            		kontr.nazwa2 as nazwa2,
            		nazwa3 as nazwa3,
            		kod as kod,
            		coalesce(miejsce,poczta) as miejsce,
            		ulica,
            		kontr.nr_kontr,
            		s.numer,
            		s.id,
            		s.opis_alg
            	from ks_wezwanie s
            	left join kontr_perso kont on s.id_kontr_perso=kont.id
            	left join kontr kontr on kont.id_kontr=kontr.id
            	where s.id=:FR05.id
            	";

            this.SqlSetCommand(base.s1);
            base.SqlOpenQuery();
            base.Kont = (object[])base.ReadSelect(0);
        }
    }
}
