/*
 * Handlers for a specification grid under a production list. A00 runs on window entry and hides
 * one button for users whose service flag is not set. A01 refreshes the grid and fills its
 * production-data combo with choices for the current list. A04, A06 and A11 block adding, editing
 * and deleting rows while the list two levels up has status -1, 1 or 3. The results of each step
 * pass through the shared fields T, OS and sel, and result is a veto flag.
 */
using System.Linq;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR03SPEC : AlgorBase
    {

        // wejście do okna zleceń sprawdzia czy jest uprawnieie na wejście
        public void A00()
        {

            // coalesce turns a missing or null is_service into false, so the button stays hidden
            // unless the flag is explicitly true.
            SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba = :osoba ");
            SqlOpenQuery(0);
            // OS[0] is the first column of the first row read.
            OS = ReadSelect(0);
            if (!OS[0])
            {
                HideButton("BPRR03SPECW", true);
            }

        }

        public void A01()
        {
            GridRefresh("PRR03SPEC");
            // T[0] is the id of the parent PRR03 record and scopes every branch of the combo
            // query.
            T = ReadFieldPanel(new string[] {"PRR03", "id"});
            // Three branches feed one combo. The first reaches production data through the order
            // specification, the second through package additions, and the third takes only
            // negative typ_km rows with fixed labels. For typ_km above 4 the label gets a space
            // and opis appended, and when opis is null the whole suffix becomes null, so only
            // display remains. UNION also drops duplicate rows.
            sel = @" select dp.id as v, case when dp.typ_km > 4 then ks.display||coalesce(' '||dp.opis,'') else ks.display end as k, ls.id as id_kr_listyproduk_spec
                     from kraty.kr_listyproduk_spec ls
                     join kraty.kr_paczki_spec ps on ps.id = ls.id_kr_paczki_spec
                     join kraty.kr_zlec_spec zs on zs.id = ps.id_kr_zlec_spec
                     join kraty.kr_dane_produkcyjne dp on dp.id_kr_zlec_spec = zs.id
                     join kraty.parametry_kalkulacji_spec ks on ks.wartosc::bigint = dp.typ_km and ks.nazwa_pola = 'typ_km' and ks.typ = 'CC' and coalesce(ks.grupa,'') = coalesce('','')
                     where ls.id_kr_listyproduk = :_id
            
                     union
            
                     select dp.id as v, case when dp.typ_km > 4 then ks.display||coalesce(' '||dp.opis,'') else ks.display end as k, ls.id as id_kr_listyproduk_spec
                     from kraty.kr_listyproduk_spec ls
                     join kraty.kr_paczki_spec ps on ps.id = ls.id_kr_paczki_spec
                     join kraty.kr_dane_produkcyjne dp on dp.id_kr_zlec_dodatki = ps.id_kr_zlec_dodatki
                     join kraty.parametry_kalkulacji_spec ks on ks.wartosc::bigint = dp.typ_km and ks.nazwa_pola = 'typ_km' and ks.typ = 'CC' and coalesce(ks.grupa,'') = coalesce('','')
                     where ls.id_kr_listyproduk = :_id
            
                     union
            
                     select dp.id as v, case when dp.typ_km = -1 then 'Magazyn Płot' 
                                             when dp.typ_km = -2 then 'Odsprzedaż' 
                                             when dp.typ_km = -3 then 'Magazyn Robot' 
                                             when dp.typ_km = -13 then 'Ramka' end as k, ls.id as id_kr_listyproduk_spec
                     from kraty.kr_listyproduk_spec ls
                     join kraty.kr_paczki_spec ps on ps.id = ls.id_kr_paczki_spec
                     join kraty.kr_zlec_spec zs on zs.id = ps.id_kr_zlec_spec
                     join kraty.kr_dane_produkcyjne dp on dp.id_kr_zlec_spec = zs.id and dp.typ_km < 0
                     where ls.id_kr_listyproduk = :_id
            		";
            // The id is pasted in as text, and each of the three :_id occurrences receives it.
            sel = Replace(sel, ":_id", ToString(T[0]));

                // Column v gives the stored id and column k gives the shown label.
                GridSetComboSelect("id_kr_dane_produkcyjne", sel);
        }

        // walidacja zapisu nowego wiersza
        public void A04()
        {
            // Each check only sets result to false and never back to true. With status 1, only the
            // second branch fires, so one message appears and the add is refused.
            T = ReadFieldMasterMaster2(new string[] { "status" });

            if (T[0] == -1)
            {
                ShowM("Do list anulowanych nie można dodawać", "Paczki");
                result = false;
            }
            if (T[0] == 1)
            {
                ShowM("Do list przesłanych na produkcję nie można dodawać", "Paczki");
                result = false;
            }
            if (T[0] == 3)
            {
                ShowM("Do list zakończonych nie można dodawać", "Paczki");
                result = false;
            }

        }

        // walidacja zmiany poprawianego wiersza
        public void A06()
        {

            // These are the same three statuses as for adding. Only the message wording differs.
            T = ReadFieldMasterMaster2(new string[] { "status" });

            if (T[0] == -1)
            {
                ShowM("W listach anulowanych nie można poprawiać", "Paczki");
                result = false;
            }
            if (T[0] == 1)
            {
                ShowM("W listach przesłanych na produkcję nie można poprawiać", "Paczki");
                result = false;
            }
            if (T[0] == 3)
            {
                ShowM("W listach zakończonych nie można poprawiać", "Paczki");
                result = false;
            }

        }

        // walidacja kasowanie wiersza

        public void A11()
        {

            // The deletion check repeats the status rule used for adding and editing.
            T = ReadFieldMasterMaster2(new string[] { "status" });

            if (T[0] == -1)
            {
                ShowM("W listach anulowanych nie można kasować", "Paczki");
                result = false;
            }
            if (T[0] == 1)
            {
                ShowM("W listach przesłanych na produkcję nie można kasować", "Paczki");
                result = false;
            }
            if (T[0] == 3)
            {
                ShowM("W listach zakończonych nie można kasować", "Paczki");
                result = false;
            }

        }

    }
}
