/*
 * Two handlers each fill a grid with people rows filtered by toolbar values and a register chosen
 * on panel ZR01. Each passes the search text through the database function valid_regular and keeps
 * its first result. It then builds a WHERE clause by string substitution, loads the grid sorted by
 * nazwisko and imie, and moves to the first record. Both methods write the same inherited fields
 * (find, r, REJ, wh, fr, sel), so each call overwrites the previous one's values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KSPRACZAL_find : AlgorBase
    {
        //------------------------------------  p r a c o w n i c y
        //empl
        public void A05()
        {
            find = GetToolStripValue("KSPRACZAL", "KSPRACZAL_find");

            SqlSetCommand(" select valid_regular(:a ::text) ");
            SqlAddParameterT("a", find);
            SqlOpenQuery();
            VAL = ReadSelect();

            // The database function's output replaces the raw toolbar text, and only this output
            // is used in the name filter below.
            find = VAL[0];
            r = GetToolStripValue("KSPRACZAL", "KSPRACZAL_kp");
            REJ = ReadFieldPanel(new string[] { "ZR01", "id_ks_rejestry" });
            // An empty register id becomes 0 so the substituted :rej stays valid SQL. The coalesce
            // then falls through to the second lookup, or to true.
            if (IsEmpty(REJ[0])) REJ[0] = 0;
            // When the register's check_zal resolves to true, rows are limited to kpid values
            // present in ks_zaliczka. Otherwise the case adds no restriction.
            wh = " kp='" + Convert.ToString(ToString(r)).Replace("'", "''") + "' and case when coalesce((select check_zal from ks_rejestry where id=:rej),(select check_zal from  ks_rejestry where rejestr='???'),true) then kpid in (select id_kontr_perso from ks_zaliczka group by id_kontr_perso) else true end";
            wh = Replace(wh, ":rej", ToString(REJ[0]));
            if (Length(find) > 0)
            {
                // This is a case-insensitive regex anchored at the start of nazwisko, with quotes
                // doubled. For example, O'Neil becomes '^O''Neil'.
                wh += " and nazwisko ~* '^" + Convert.ToString(find).Replace("'", "''") + "'";
            }
            wh += " and where_oddzial(oddzial::text,':oddzial')";
            fr = " kadry.v_pracownicy_zaliczka ";
            // Rows with status 'A' get colour code 11; all others get null.
            sel = "  kp,status,id,  pid, kpid,nazwisko,imie, pesel,nip, pride,skrot, miejscowosc, ulica, poczta, kod_pocztowy, nr_domu, nr_lokalu, case when status ='A' then 11 else null end as f_icolor ";

            GridSelect(sel, fr, wh, "", "", "", "nazwisko,imie");
            GridFirstRec();
        }


        public void A20()
        {
            find = GetToolStripValue("KSPRACZAL", "KSPRACZAL_find");

            SqlSetCommand(" select valid_regular(:a ::text) ");
            SqlAddParameterT("a", find);
            SqlOpenQuery();
            VAL = ReadSelect();

            find = VAL[0];
            r = GetToolStripValue("KSPRACZAL", "KSPRACZAL_rok");
            k = ksiegi;
            REJ = ReadFieldPanel(new string[] { "ZR01", "id_ks_rejestry" });
            if (IsEmpty(REJ[0])) REJ[0] = 0;

            wh = " rok=:rok and ksiegi=:ksiegi and case when coalesce((select check_zal from ks_rejestry where id=:rej),(select check_zal from  ks_rejestry where rejestr='???'),true) then kpid in (select id_kontr_perso from ks_zaliczka group by id_kontr_perso) else true end";
            // The year is inserted as a quoted literal, while ksiegi and the register id are
            // inserted unquoted.
            wh = Replace(wh, ":rok", "'" + Convert.ToString(ToString(r)).Replace("'", "''") + "'");
            wh = Replace(wh, ":ksiegi", ToString(k));
            wh = Replace(wh, ":rej", ToString(REJ[0]));
            if (Length(find) > 0)
            {
                wh += " and nazwisko ~* '^" + Convert.ToString(find).Replace("'", "''") + "'";
            }
            wh += " and where_oddzial(oddzial::text,':oddzial')";
            fr = " v_pracownicy  ";
            // Here status is tested directly as a boolean, unlike the comparison with 'A' in A05.
            sel = "  status,id, rok, pid, kpid,nazwisko,imie, pesel,nip, pride,skrot, miejscowosc, ulica, poczta, kod_pocztowy, nr_domu, nr_lokalu, rach, case when status then 11 else null end as f_icolor";

            GridSelect(sel, fr, wh, "", "", "", "nazwisko,imie");
            GridFirstRec();
        }



    }
}
