/*
 * Loads company header data and an export path, then opens a query that joins rows with contact
 * persons and contractors.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR04DRU2 : ReportBase
    {
        dynamic id_old;
        dynamic il_kop;
        dynamic licz_kop;
        dynamic licz_str;

        public void A90()
        {
            SqlSetCommand(" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,opis FROM iksys.v_firma1 ");
            SqlOpenQuery();
            TFirma = ReadSelect();
            SqlSetCommand("SELECT path FROM ik_path where lp='5' ");
            SqlOpenQuery();
            TPath = ReadSelect();
            // The ik_path result is replaced by GetPath(0), and the pathEports setting is used
            // only when that is empty.
            TPath[0] = GetPath(0);
            if (IsEmpty(TPath[0]))
            {
                TPath[0] = GetPath("pathEports");
            }

            // The text keeps the :select token in its from clause, and the left joins keep rows
            // that have no matching contact person or contractor.
            o1 = "\r\n            \tselect\r\n            \t\txxx.numer,\r\n            \t\txxx.id,\r\n            \t\txxx.opis_alg,\r\n            \t\txxx.kopia\r\n            \tfrom :select\r\n            \tleft join kontr_perso kont on xxx.id_kontr_perso=kont.id\r\n            \tleft join kontr kontr on kont.id_kontr=kontr.id\r\n            \t";
            h1 = o1;
            SqlSetCommand(h1);
            SqlOpenQuery();
        }
    }
}
