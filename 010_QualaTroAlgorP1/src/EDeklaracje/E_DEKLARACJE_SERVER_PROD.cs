/*
 * Two grid actions for declarations: A01 sends eligible ones to the production server, and A02
 * fetches their UPO from it. Both take the comma-separated selected rows of the E_DEKLARACJE grid,
 * or else the current id field, and check each id with a SQL query. Only ids that pass are handed
 * to the send or fetch routine, and their grid rows are refreshed. The shared doit flag records
 * whether any id was processed and chooses the final message.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace QualaTro.Algor.P1.EDeklaracje
{
    public class E_DEKLARACJE_SERVER_PROD : AlgorBase
    {
       
        public void A01()
        {
            id_e_deklaracje = ReadField("id");
            st = GridSelRow("E_DEKLARACJE");
            // With no grid selection, the current record's id is the only entry.
            if (IsEmpty(st))
                st = ToString(id_e_deklaracje[0]);
            doit = false;
            c = ",";
            // For example, "12,15" yields two ids, each checked and processed on its own.
            TI = SplitToTabl(st, c);

            foreach (Object t1 in TI)
            {
                // The element id_e_deklaracje[0] is overwritten on each pass so the send routine
                // receives the current id.
                id_e_deklaracje[0] = ToInt(t1);
                
                // Nulls count as false. A row qualifies when its XML is valid, saved and signed,
                // and it is either not yet marked as sent to production or its status text matches
                // 100, 101 or 300.
                SqlSetCommand(" select coalesce(xml_valid,false) and coalesce(xml_save,false) and coalesce(xml_signed,false) and ( coalesce(serwer_prod,false)=false or status::text~'101|100|300') from e_deklaracje where id=:_id ");
                SqlAddParameterT<long>("_id", t1);
                SqlOpenQuery(0);
                TVAL = ReadSelect();
                if (TVAL[0])
                {
                    
                    DeklaracjeProdSend(id_e_deklaracje[0]);
                    GridRefresh("E_DEKLARACJE", ToInt(t1));
                    doit = true;
                }
            }

            T = ReadField2("serwer_prod");
            
            // The outcome message reflects doit, i.e. whether the loop actually sent anything.
            if (doit)
                ShowM("XML wysłany na serwer produkcyjny", "E-Deklaracje");
            else
                ShowM("XML nie wysłano na serwer produkcyjny", "E-Deklaracje", WiadDlg.Ok, WiadMod.Blad);

        }

        public void A02()
        {
            
            id_e_deklaracje = ReadField("id");
            st = GridSelRow("E_DEKLARACJE");
            if (IsEmpty(st))
                st = ToString(id_e_deklaracje[0]);
            doit = false;
            c = ",";
            TI = SplitToTabl(st, c);

            foreach (Object t1 in TI)
            {
                id_e_deklaracje[0] = ToInt(t1);
                // Unlike A01, this requires serwer_prod to be true, so only declarations already
                // sent are queried.
                SqlSetCommand("select coalesce(xml_valid,false) and coalesce(xml_save,false) and coalesce(xml_signed,false) and coalesce(serwer_prod,false) from e_deklaracje where id=:_id");
                SqlAddParameterT<long>("_id", t1);
                SqlOpenQuery(0);
                TVAL = ReadSelect();
                if (TVAL[0])
                {
                    DeklaracjeProdGetUpo(id_e_deklaracje[0]);
                    GridRefresh("E_DEKLARACJE", ToInt(t1));
                    doit = true;
                    // T is reread after each fetch, so the message below reflects only the last
                    // processed id.
                    T = ReadField2("status", "status_opis");

                }

            }

            if (doit)
            {
                // Codes 200, 100, 101 and 300 are matched exactly as text. Any other code of 400
                // or more gets the service warning, and the rest get a generic status message.
                if (ToString(T[0]) == "200")
                    ShowM("UPO ze statusem 200 zostało pobrane z serwera produkcyjnego", "E-Deklaracje");
                else
                    if (ToString(T[0]) == "100")
                        ShowM("UPO zostało pobrane z serwera produkcyjnego" + "\n" + " Status 100" + "\n" + T[1] + "\n" + "Wyślij deklarację jeszcze raz", "E-Deklaracje", WiadDlg.Ok, WiadMod.Ostrzezenie);
                    else
                        if (ToString(T[0]) == "101")
                            ShowM("UPO zostało pobrane z serwera produkcyjnego" + "\n" + " Status 101" + "\n" + T[1] + "\n" + "Wyślij deklarację jeszcze raz", "E-Deklaracje", WiadDlg.Ok, WiadMod.Blad);
                        else
                            if (ToString(T[0]) == "300")
                                ShowM("UPO zostało pobrane z serwera produkcyjnego" + "\n" + " Status 300" + "\n" + T[1] + "\n" + "Wyślij deklarację jeszcze raz", "E-Deklaracje", WiadDlg.Ok, WiadMod.Blad);
                            else
                                if (T[0] >= 400)
                                    ShowM("UPO ze statusem " + ToString(T[0]) + " (błąd) zostało pobrane z serwera produkcyjnego." + "\n" + T[1] + "\n" + " Skontaktuj się z serwisem", "E-Deklaracje", WiadDlg.Ok, WiadMod.Ostrzezenie);
                                else
                                    ShowM("Pobranie UPO zostało wykonane." + "\n" + " Deklaracja  posiada status " + ToString(T[0]) + "\n" + T[1], "E-Deklaracje");
            }
            else
                ShowM("UPO nie pobrane z serwera produkcyjnego", "E-Deklaracje", WiadDlg.Ok, WiadMod.Blad);

        }

    }
}
