/*
 * Builds and runs one query over ks_faz rows, joining each to its kontr_perso link and from there
 * to kontr or ka_perso, plus mg_spzap and ks_waluta. The name, NIP and skrot columns come from
 * ka_perso when zlepr is Z or P, from kontr when it is K, and are null for any other value. The
 * method fills the shared fields s1 (select), s2 (filter) and s3 (order), joins them into h1, sets
 * that as the command, binds six range parameters and opens the query.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup2
{
    public partial class RAPORTRAF3 : ReportBase
    {
        public void A90()
        {
            //OPIS ogolny faktury
            s1 = "SELECT * from (\n" + "\t\tSELECT\n" + "\t\t\tpoz.lp_fak,\n" + "\t\t\tto_char(poz.d_wplywu,'dd.mm.yyyy'::text),\n" + "\t\t\tpoz.id_kontr_perso::varchar,\n" + "\t\t\tpoz.nr_dowodu,\n" + "\t\t\tto_char(poz.d_dowodu,'dd.mm.yyyy'::text),\n" + "\t\t\tpoz.id_mg_spzap,\n" + "\t\t\tto_char(poz.term_p,'dd.mm.yyyy'::text),\n" + "\t\t\tpoz.k_netto,\n" + "\t\t\tpoz.k_vat,\n" + "\t\t\tpoz.kwota,\n" + "\t\t\tcase when poz.zlepr='Z' then coalesce(prac.imie,'')\n" + "\t\t\t     when poz.zlepr='P'then  coalesce(prac.imie,'')\n" + "\t\t\t     when poz.zlepr='K'then coalesce(kontr.nazwa1,' ')\n" + "\t\t\tend\t\t\t\t\t\t\t\t\t\t\tas nazwa1,\n" + "\t\t\tcase when poz.zlepr='Z' then coalesce(prac.nazwisko,'')\n" + "\t\t\t     when poz.zlepr='P'then  coalesce(prac.nazwisko,'')\n" + "\t\t\t     when poz.zlepr='K'then coalesce(kontr.nazwa2,' ')\n" + "\t\t\tend\t\t\t\t\t\t\t\t\t\t\tas nazwa2,\n" + "\t\t\tnazwa3 as nazwa3,\n" + "\t\t\tkod as kod,\n" + "\t\t\tcoalesce(miejsce,poczta) as miejsce,\n" + "\t\t\tulica,\n" + "\t\t\tnr_kontr as nr,\n" + "\t\t\tcase when poz.zlepr='Z' then coalesce(prac.nip,'')\n" + "\t\t\t     when poz.zlepr='P'then  coalesce(prac.nip,'')\n" + "\t\t\t     when poz.zlepr='K'then coalesce(kontr.nip,' ')\n" + "\t\t\tend\t\t\t\t\t\t\t\t\t\t\tas nip,\n" + "\t\t\tcase when poz.zlepr='Z' then coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')\n" + "\t\t\t     when poz.zlepr='P'then  coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')\n" + "\t\t\t     when poz.zlepr='K'then coalesce(kontr.skrot,' ')\n" + "\t\t\tend\t\t\t\t\t\t\t\t\t\t\tas skrot,\n" + "\t\t\tspo.spzap as spzap,\n" + "\t\t\tkope.kp as kp,\n" + "\t\t\tpoz.d_vat as d_vat,\n" + "\t\t\tpoz.d_ksieg\tas d_ksieg,\n" + "\t\t\tpoz.korekta as korekta,\n" + "\t\t\tpoz.anul as anul,\n" + "\t\t\tpoz.rok_kal,\n" + "\t\t\tpoz.mc_kal,\n" + "\t\t\tpoz.rok_fak,\n" + "\t\t\tpoz.d_dowodu,\n" + "\t\t\tpoz.d_wplywu,\n" + "\t\t\tpoz.term_p,\n" + "\t\t\tkontr.kat_priorytet,\n" + "\t\t\tpoz.id_ks_umowy,\n" + "\t\t\tpoz.id_sl_kom_org,\n" + "\t\t\tpoz.status_potw,\n" + "\t\t\tpoz.osoba_potw,\n" +
                "                          poz.ksiegi,\n" + "\t\t\tcoalesce(poz.kwotaw,0),\n" + "\t\t\tcoalesce(poz.k_vatw,0),\n" + "\t\t\tcoalesce(poz.kwotaw,0)+coalesce(poz.k_vatw,0),\n" + "\t\t\tsymbw\n" + "\tfrom ks_faz poz\n" + "\tleft join kontr_perso  kope on poz.id_kontr_perso=kope.id\n" + "\tleft join kontr kontr on kope.id_kontr=kontr.id\n" + "\tleft join ka_perso prac on kope.id_perso=prac.id\n" + "\tleft join mg_spzap spo on spo.id=poz.id_mg_spzap\n" + "\tleft join ks_waluta wal on poz.id_ks_waluta=wal.id\n" + "\t) x\n" + "\t";
            // The row-value BETWEEN compares tuples element by element, so with bounds (R,3,1) and
            // (R,5,2) a row in month 4 passes whatever its ksiegi is. Ksiegi narrows rows only in
            // the two boundary months. Cancelled rows are dropped unless banulow is set.
            if (banulow == false)
                s2 = " WHERE (x.rok_kal,x.mc_kal,x.ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib) and x.anul=false ";
            else
                s2 = " WHERE (x.rok_kal,x.mc_kal,x.ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib) ";
            s3 = "order by x.rok_fak, x.lp_fak ";
            // An empty WarSelekt adds nothing. Otherwise it is placed right after WHERE and joined
            // to the range test by AND, so it must be a complete condition over the columns of
            // subquery x.
            if (WarSelekt != "")
            {
                s2 = Replace(s2, "WHERE", " WHERE " + WarSelekt + " AND ");
            }
            h1 = s1 + s2 + s3;
            // The command has to be set before the parameters, because they are bound by name to
            // the placeholders in h1.
            SqlSetCommand(h1);
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("a_mc", mcKala);
            SqlAddParameter("b_rok", rokKalb);
            SqlAddParameter("b_mc", mcKalb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            // Runs the assembled query.
            SqlOpenQuery(0, null);
        }
    }
}
