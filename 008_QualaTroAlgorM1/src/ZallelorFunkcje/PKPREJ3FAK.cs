/*
 * Issues a sales invoice or note for daily reports shown in the PKPREJ3 grid through a database
 * function. A00 reads fields of the current row, looks up the report group's segmentation flag and
 * the contractor's NIP to word a confirmation question, then asks for an issue date and a sales
 * month. It sends either the current row's id or the selected rows to mg.zallelor_dzienne_faktura
 * and maps the numeric code it returns to a message, refreshing the grid and counters only on
 * success.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ZallelorFunkcje
{
    /// <summary>
    /// Macierzysta klasa prezentujące funkcje formularza
    /// </summary>
    public class PKPREJ3FAK : AlgorBase
    {
     
        //*************************
        //****** Przycisk 0 *******
        //*************************
        public void A00() {

            // TNa indexes follow this field order: 0 id, 1 sale id, 2 report number, 3 year, 4
            // month, 5 group id, 6 contractor person id.
            TNa = ReadField2("id", "id_mg_sprzedaz", "numer", "rok_kal", "mc_kal", "id_zallelor_dzienne_grupy", "id_kontr_perso");
            // With an empty grid the count is zero and the method does nothing.
            il = RecCount();
            st = GridSelRow();
            if (il > 0)
            {

                TKont = Tabl("");
                // coalesce turns a missing segmentation value into false, so TRej[0] is always a
                // boolean flag.
                SqlSetCommand(" SELECT coalesce(segmentacja,false) from zallelor_dzienne_grupy where id=:idd ");
                SqlAddParameter("idd", TNa[5]);
                SqlOpenQuery();
                TRej = (object[])ReadSelect();

                // The filter on per.id in WHERE keeps only rows matched through kontr_perso, so
                // the result is that person's contractor NIP.
                SqlSetCommand(" select nip from kontr left join kontr_perso per on per.id_kontr=kontr.id where per.id=:_idkp ");
                SqlAddParameter("_idkp", TNa[6]);
                SqlOpenQuery();
                TKont = (object[])ReadSelect();
                // A sale id of zero means no invoice is linked yet; any other value goes to the
                // "already issued" message.
                if (TNa[1] == 0)
                {
                    if (!IsEmpty(st)) { 
                        k = ShowM("Czy wystawić fakturę sprzedaży/notę do zaznaczonych raportów ?", "SiT", 4);

                    } else {
                        // Without segmentation the question names the report number; with it, the
                        // contractor's NIP.
                        if (!TRej[0])
                        {
                            k = ShowM("Czy wystawić fakturę sprzedaży/notę do raportu " + ToString(TNa[2]) + "?", "SiT", 4); 
                        }
                        else
                        {
                            k = ShowM("Czy wystawić fakturę sprzedaży/notę dla kontrahenta  NIP: " + ToString(TKont[0]) + "?", "SiT", 4);
                        }
                    }
                    // Only an answer of 6 continues; any other answer ends the method without
                    // changes.
                    if (k == 6)
                    {
                        // The server's current date is the default issue date.
                        SqlSetCommand(" SELECT now()::date ");
                        SqlOpenQuery();
                        TData = (object[])ReadSelect();
                        data = TData[0];
                        // Default sales month joins year and month as text, e.g. year 2023 and
                        // month 7 give "202307", in RRRRMM form.
                        rokmc = TNa[3] + "" + (TNa[4] < 10 ? "0" : "") + TNa[4];
                        //**** wprowadzenie daty wystawienia faktury
                        data = MyInputBox("DateTimePicker", "Wprowadź datę wystawienia faktury.", ToString(data), "");
                        // Cancelling or clearing the date box stops before anything is written,
                        // and the month box below works the same way.
                        if (data == "Cancel" || IsEmpty(data)) return;
                        //**** wprowadzenie rok-mc faktury
                        rokmc = MyInputBox("TextBox", "Wprowadź rok-mc sprzedaży RRRRMM.", ToString(rokmc), "");
                        if (rokmc == "Cancel" || IsEmpty(rokmc)) return;

                        // With no selection the bigint form of the function gets the current row's
                        // id; otherwise the text form gets the selection value.
                        if (IsEmpty(st)) { 
                            SqlSetCommand(" SELECT mg.zallelor_dzienne_faktura(:idd::BIGINT,:_data::date,:_rokmc::text) ");
                            SqlAddParameter("idd", TNa[0]);
                            SqlAddParameter("_data", data);
                            SqlAddParameter("_rokmc", rokmc);
                            SqlOpenQuery();
                            TWyn = (object[])ReadSelect();
                        } else
                        {
                            SqlSetCommand(" SELECT mg.zallelor_dzienne_faktura(:idd::text,:_data::date,:_rokmc::text) ");
                            SqlAddParameter("idd", st);
                            SqlAddParameter("_data", data);
                            SqlAddParameter("_rokmc", rokmc);
                            SqlOpenQuery();
                            TWyn = (object[])ReadSelect();
                        }

                        // Code 0 means success. Codes 1 to 6 each have their own message and
                        // return, so the final else only catches codes outside 0 to 6.
                        if (TWyn[0] == 0)
                        {
                            ShowM("Faktura została utworzona.", "SiT", 0);
                            // Refreshing the grid and counters brings the new sale id into view,
                            // so the row now shows as invoiced.
                            GridRefresh("PKPREJ3"); RefreshCounters("PKPREJ3"); return;
                        }
                        if (TWyn[0] == 1)
                        {
                            ShowM("Brak deklaracji rejestru lub dokumentu sprzedaży!", "SiT", 0); return;
                        }
                        if (TWyn[0] == 2)
                        {
                            ShowM("Brak kontrahenta!", "Zlecenia napraw", 0);return;
                        }
                        if (TWyn[0] == 3)
                        {
                            ShowM("Nie można wystawić faktury do miesiąca archowalnego!", "SiT", 0); return;
                        }
                        if (TWyn[0] == 4)
                        {
                            ShowM("Brak deklaracji rejestru lub dokumentu dla noty!", "SiT", 0); return;
                        }
                        if (TWyn[0] == 5)
                        {
                            ShowM("Brak deklaracji indeksu w słowniku sprzętu!", "SiT", 0); return;
                        }
                        if (TWyn[0] == 6)
                        {
                            ShowM("Zaznaczone raporty są różnych kontrahentów!", "SiT", 0); return;

                        }
                        else
                        {
                            ShowM("Wystąpiły błędy! Faktura nie została utworzona!", "SiT", 0);return;
                        }
                    }
                }
                else ShowM("Faktura już była wystawiona!", "SiT", 0);
            }
        }
        //-------------------------
    }

}
