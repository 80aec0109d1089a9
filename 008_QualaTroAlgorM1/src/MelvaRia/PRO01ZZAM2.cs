/*
 * Runs order-line actions for the PRO01ZZAM2 panel: guards, field copying, item lookup,
 * cost-estimate linking and grid column setup. A04, A06 and A11 share one guard: they check the
 * project from panel PRO00 through produkcja.uprawnienia, and if it refuses they stop with result
 * = false. Otherwise they store the PRO01ZZAM1 panel id in idprojekt and run algorithm 40 of
 * PRO01ZZAM2; A40 reads that same idprojekt for its lock check. A04 also caches row fields in T,
 * and A05 writes them back, so A05 relies on A04 having filled T. A01 only delegates to A44.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO01ZZAM2 : AlgorBase
    {


        public void A01()
        {
            A44();
        }

        public void A04()        //10. dopisywanie towarów na zamówieniu przez wyciąganie materiałów
        {

            // The project id comes from the PRO00 panel and is passed as text, because the
            // permission function takes text.
            TP = ReadFieldPanel("PRO00", "id");
            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");

            SqlAddParameterT<string>("_id", TP[0]);

            SqlOpenQuery();

            S = ReadSelect();
            // The first column is used as a boolean; false ends the action with result = false, so
            // the call to algorithm 40 never happens.
            if (!S[0])
            {
                ShowM("Projekt zamknięty", "Komunikat");
                result = false;
                return;

            }



            T = ReadFieldPanel("PRO01ZZAM1", "id");
            // idprojekt keeps the order id for the algorithm run next; A40 reads it in its lock
            // query.
            idprojekt = T[0];

            RunAlgor("PRO01ZZAM2", 40);


            // T keeps the current row values in this order; A05 writes back T[1] to T[4] and never
            // writes back T[0] (id_kontr_perso).
            T = ReadField("id_kontr_perso", "name_table", "id_table", "material_1", "obrobka_1");

        }


        public void A05()    //sczytanie materiału z kontraktora
        {

            // The indexes must match the field order read in A04.
            SaveField("name_table", T[1], "id_table", T[2], "material_1", T[3], "obrobka_1", T[4]);

            // Only for firm "WELBELOR": register "STA" sends the line to warehouse '20', any other
            // register to warehouse '01'.
            if (idfirm == "WELBELOR")
            {

                REJ = ReadFieldPanel("PRO01ZZAM1", "id_mg_zam_rejestry");
                // One query returns the register code together with the ids of warehouses '20' and
                // '01', so both branches are served without a second query.
                SqlSetCommand(" SELECT rejestr,(select id from mg_magazyny where  magazyn='20'),(select id from mg_magazyny where  magazyn='01') FROM mg_zam_rejestry WHERE id=:_id ");
                SqlAddParameterT<long>("_id", REJ[0]);
                SqlOpenQuery();
                REJ = ReadSelect();

                if (REJ[0] == "STA")
                {

                    SaveField("id_mg_magazyny", REJ[1]);

                }
                else
                {

                    SaveField("id_mg_magazyny", REJ[2]);

                }
            }
        }





        public void A06()        //10. dopisywanie towarów na zamówieniu przez wyciąganie operacji z karty technologicznej
        {

            TP = ReadFieldPanel("PRO00", "id");
            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");

            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();

            S = ReadSelect();
            if (!S[0])
            {
                ShowM("Projekt zamknięty", "Komunikat");
                result = false;
                return;

            }



            T = ReadFieldPanel("PRO01ZZAM1", "id");
            idprojekt = T[0];

            RunAlgor("PRO01ZZAM2", 40);

        }




        public void A09()
        {
            TGr = ReadField2("id_mg_slin");
            TG = ReadField("cena_obl", "opis", "material");
            // Only an item id above zero triggers the lookup; zero or less leaves the fields as
            // they are.
            if (TGr[0] > 0)
            {

                // Columns: name, unit, VAT, the latest price with opera '1' by date (0 if none),
                // catalog index and the contractor short name; only columns 0, 4 and 5 are saved
                // below.
                s1 = @" SELECT 	nazwa,
            					id_mg_jmiar,
            					id_sl_vat,
            					coalesce((select cena0 from v_kpr where id_mg_slin=:idd and opera = '1' order by data desc limit 1),0),
            					indek_eto,
            					(select skrot from kontr_perso kp join kontr  k on k.id=kp.id_kontr where kp.id=mg_slin.id_kontr_perso)
            			FROM mg_slin
            			WHERE id = :idd
            			";

                SqlSetCommand(s1);

                SqlAddParameter("idd", TGr[0]);   //skladnik

                SqlOpenQuery();


                TNaz = ReadSelect();


                SaveField("nazwa", TNaz[0]);
                SaveField("nrkatalog_1", TNaz[4]);
                SaveField("producent_1", TNaz[5]);
            }
        }



        public void A10()
        {
            T = ReadField( "id", "id_table");

            // The line id is appended to the estimate's array with ||; this does not check
            // membership, so running it twice for one line stores the id twice.
            SqlSetCommand(" UPDATE produkcja.kosztorys SET id_mg_zam_obce_poz=id_mg_zam_obce_poz||array[:_idz::bigint] WHERE id=:_idk::bigint ");
            SqlAddParameterT<long>("_idz", T[0]);
            SqlAddParameterT<long>("_idk", T[1]);
            SqlOpenDml();
        }








        public void A11()        //10. dopisywanie towarów na zamówieniu przez wyciąganie materiałów z karty technologicznej
        {

            TP = ReadFieldPanel("PRO00", "id");
            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");

            SqlAddParameterT<string>("_id", TP[0]);

            SqlOpenQuery();

            S = ReadSelect();
            if (!S[0])
            {
                ShowM("Projekt zamknięty", "Komunikat");
                result = false;
                return;

            }



            T = ReadFieldPanel("PRO01ZZAM1", "id");
            idprojekt = T[0];

            RunAlgor("PRO01ZZAM2", 40);



        }



        public void A40()
        {
                //проверка возможности записи
            SqlSetCommand(" SELECT coalesce(status,0)>0 or icolor2 is not null or coalesce(status,0) = -1 or coalesce(status_d,0) = 1 FROM mg_zam_obce WHERE id=:_id");
            SqlAddParameterT<long>("_id",idprojekt);

            SqlOpenQuery();
            S = ReadSelect();
            if (S[0])
            {
                ShowM("Zamówienia nie można już poprawiać", "Komunikat");
                // Returns here, so the validation query below does not run for a locked order.
                result = false;
                return;
            }

            TG = ReadFieldPanel("PRO01ZZAM1", "id");
            SqlSetCommand(" SELECT produkcja.zam_insert_validuj(:_id::bigint) ");
            SqlAddParameterT<long>("_id", TG[0]);
            SqlOpenQuery();

            VAL = ReadSelect();
            // An empty string from the validator means the order passed; any other text is shown
            // as the message and fails the action.
            if (VAL[0] != "")
            {
               ShowM(VAL[0], "Komunikat");
               result = false;
            }
        }


        public void A44()     // прочитать в гриде выбранные поля справочника и records под грид
        {

            TRP = ReadFieldPanel("PRO01ZZAM1", "id_mg_zam_rejestry", "id", "id_mg_zam_obce_column");
            // Parameters: _id is the order id (TRP[1]), _r the register (TRP[0]) and _w the column
            // set (TRP[2]); elements 1 and 2 of the returned array are comma-separated column
            // names, with null turned into ''.
            SqlSetCommand(" SELECT coalesce((zam.columny_grid(''::text,:_id::bigint,:_r::bigint,:_w::bigint))[1],''),coalesce((zam.columny_grid(''::text,:_id::bigint,:_r::bigint,:_w::bigint))[2],'') ");

            SqlAddParameterT<long>("_id", TRP[1]);
            SqlAddParameterT<long>("_r", TRP[0]);
            SqlAddParameterT<long>("_w", TRP[2]);

            SqlOpenQuery();
            TK = ReadSelect();

            c = ",";
            TName1 = SplitToTabl(TK[0], c);
            TName2 = SplitToTabl(TK[1], c);

            // The first list is passed with flag true and the second with false.
            HideColumnPanel("PRO01ZZAM2", true, TName1);
            HideColumnPanel("PRO01ZZAM2", false, TName2);
        }




    }


}
