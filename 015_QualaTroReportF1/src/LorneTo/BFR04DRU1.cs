/*
 * Loads the report's data through three successive queries on slot 0: company details into TFirma,
 * an output path into TPath, and the chosen note with its contractor into Kont.
 */
using System.Linq;

using QualaTro.Algor;
namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR04DRU1 : ReportBase
    {
        public void A90()
        {
            SqlSetCommand(" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,opis FROM iksys.v_firma1 ");
            // Each query reuses slot 0, so its result is read with ReadSelect before the next
            // SqlSetCommand replaces it.
            SqlOpenQuery(0);
            TFirma = (object[])ReadSelect(0);
            SqlSetCommand(" SELECT path FROM ik_path where lp='5' ");
            SqlOpenQuery(0);
            TPath = (object[])ReadSelect(0);
            TPath[0] = GetPath(0);
            // An empty path falls back to the "pathEports" setting.
            if(IsEmpty(TPath[0]))
            {
                TPath[0] = GetPath("pathEports");
            }

            // Left joins keep the note row when no contractor person or contractor is linked,
            // leaving those columns null; miejsce falls back to poczta, and :FR04.id restricts the
            // rows to one note id.
            s1 = @"
            	select
            		kontr.nazwa1,
            		kontr.nazwa2,
            		nazwa3 as nazwa3,
            		kontr.kod,
            		coalesce(miejsce,poczta) as miejsce,
            		kontr.ulica,
            		kontr.nr_kontr,
            		nota.numer,
            		nota.id,
            		nota.opis_alg,
            		nota.kopia
            	from ks_notaods nota
            	left join kontr_perso kont on nota.id_kontr_perso=kont.id
            	left join kontr kontr on kont.id_kontr=kontr.id
            	where nota.id=:FR04.id
            	order by nota.numer
            	";

            SqlSetCommand(s1);

            SqlOpenQuery(0);
            Kont = (object[])ReadSelect(0);
        }
    }
}
