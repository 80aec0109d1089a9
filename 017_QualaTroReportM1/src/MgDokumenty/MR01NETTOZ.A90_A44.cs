/*
 * Loads one document header row by id into TKlient, including project numbers and an order number
 * computed by database functions. A44 then stamps that record with the current user's person and
 * the print time, and refreshes the MR01 grid. A44 reads TKlient[0], so A90 must fill TKlient
 * first.
 */
#region

using System.Linq;
using QualaTro.Algor;

#endregion

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01NETTOZ : ReportBase
    {
        public void A90()
        {
            // With no id in TID[0], no query runs and TKlient keeps its previous value.
            if (IsEmpty(TID[0])) return;
            s1 =
                @"
            		SELECT
            			id, typdo, nazwa_dok, magazyn, nazwa_mag, numer, data, osoba_odb, opis,
            			nazwa1, nazwa2, nazwa3, ulica, kod, poczta, nip, nr_kontr,
            			coalesce(i_podpisy,0) as id_podpisy, podpis1, podpis2, podpis3, podpis4,
            			nazwisko1,
            			nazwisko2,
            			nazwisko3,
            			nazwisko4,
            			nr_dowodu,
            			i_egzemplarzy,
            			coalesce(alg_wydruku,'') as alg_wydruku,
            			marka,
            			nr_rejestracyjny,
            			produkcja.projekt_numer(id_projekt),
            			produkcja.projekt_numer_zam(id_projekt),
                        produkcja.projekt_osoba_prow(id_projekt),
                        produkcja.projekt_osoba_prow_aut(id_projekt),
            			zam.zam_numer(id_mg_zam_obce,id_mg_zam_wlasne)
                   	FROM v_mg_dok_naglowek
            	    WHERE id=:id_mg_velsavik
            		";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("id_mg_velsavik", TID[0]);
            SqlOpenQuery();

            // The column order of the SELECT fixes each index in TKlient, with id at index 0.
            TKlient = (object[]) ReadSelect();

            // When IsSelect is false, the read result is replaced by Tabl().
            if (IsSelect) return;
            TKlient = Tabl();
        }

        public void A44()
        {
            SqlSetCommand(
                " UPDATE mg_velsavik SET osoba_print = (SELECT osoba from iksys.v_users where user_name = (SELECT current_user)), time_print = (select now()) WHERE id = :idd "
                );
            // TKlient[0] is the id column of the header row loaded by A90.
            SqlAddParameter("idd", TKlient[0]);
            SqlOpenDml();


            // The refresh uses the MR01.id variable, not TKlient, and an empty value skips it.
            _id = GetVar("MR01.id");

            if (IsEmpty(_id)) return;
            GridRefresh("MR01", _id);
        }
    }
}
