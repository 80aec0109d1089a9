/*
 * Issues a sales invoice or note for the selected record after the user confirms and picks an
 * issue date, then reports the result code returned by a database function. A00 reads the selected
 * row's fields and looks up the group's segmentation flag and the contractor's NIP, which it uses
 * only to word the confirmation prompt. It stops with a message if the record already carries a
 * sale id. After a successful result it refreshes the PKPREJ4 grid and counters.
 */
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.ZallelorFunkcje
{
    public class PKPREJ4FAK : AlgorBase
    {
        public void A00()
        {
            // The order of the field names matters, because later code reads TNa by position:
            // TNa[5] is the wagon group id and TNa[6] the contractor person id.
            TNa = ReadField2(new string[] { "id", "id_mg_sprzedaz", "numer", "rok_kal", "mc_kal", "id_zallelor_wagony_grupy", "id_kontr_perso" });
            il = RecCount();
            // With no records nothing happens and no message is shown.
            if (il > 0) {
                TKont = Tabl(new object[] { "" });
                // coalesce turns a null segmentation into false, so TRej[0] can be tested as a
                // boolean below.
                SqlSetCommand(" SELECT coalesce(segmentacja,false) from zallelor_wagony_grupy where id=:idd ");
                SqlAddParameter("idd", TNa[5]);
                SqlOpenQuery();
                TRej = ReadSelect();
                SqlSetCommand(" select nip from kontr left join kontr_perso per on per.id_kontr=kontr.id where per.id=:_idkp ");
                SqlAddParameter("_idkp", TNa[6]);
                SqlOpenQuery();
                TKont = ReadSelect();
                // A zero sale id means no invoice yet; any other value goes to the already-issued
                // message at the end.
                if (TNa[1] == 0)
                {
                    if (TRej[0])
                    {
                        // With segmentation the prompt names the report number; without it, the
                        // prompt names the contractor's NIP.
                        k = ShowM("Czy wystawić fakturę sprzedaży/notę do raportu " + ToString(TNa[2]) + "?", "SiT", 4);
                    }
                    else
                    {
                        k = ShowM("Czy wystawić fakturę sprzedaży/notę dla kontrahenta  NIP: " + ToString(TKont[0]) + "?", "SiT", 4);
                    }
                    // 6 matches DialogResult.Yes; any other answer ends the method without a
                    // message.
                    if (k == 6)
                    {
                        // The database's current date becomes the picker's default value.
                        SqlSetCommand(" SELECT now()::date ");
                        SqlOpenQuery();
                        TData = ReadSelect();
                        data = TData[0];
                        data = MyInputBox("DateTimePicker", "Wprowadź datę wystawienia faktury.", ToString(data), "");
                        // Cancel or empty input returns before the database function is called.
                        if (data == "Cancel" || IsEmpty(data)) return;
                        data = ToDateTime(data);
                        SqlSetCommand(" SELECT mg.zallelor_wagony_faktura(:idd::BIGINT,:_data::date) ");
                        SqlAddParameter("idd", TNa[0]);
                        SqlAddParameter("_data", data);
                        SqlOpenQuery();
                        TWyn = ReadSelect();
                        // Only code 0 refreshes the grid; codes 1 to 5 each show a specific
                        // message, and any other value shows a generic failure.
                        if (TWyn[0] == 0)
                        {
                            ShowM("Faktura została utworzona.", "SiT");
                            GridRefresh("PKPREJ4");
                            RefreshCounters("PKPREJ4");
                        }
                        else if (TWyn[0] == 1)
                        {
                            ShowM("Brak deklaracji rejestru lub dokumentu sprzedaży!", "SiT");
                            return;
                        }
                        else if (TWyn[0] == 2)
                        {
                            ShowM("Brak kontrahenta!", "Zlecenia napraw");
                            return;
                        }
                        else if (TWyn[0] == 3)
                        {
                            ShowM("Nie można wystawić faktury do miesiąca archowalnego!", "SiT");
                            return;
                        }
                        else if (TWyn[0] == 4)
                        {
                            ShowM("Brak deklaracji rejestru lub dokumentu dla noty!", "SiT");
                            return;
                        }
                        else if (TWyn[0] == 5)
                        {
                            ShowM("Brak deklaracji indeksu w słowniku sprzętu!", "SiT");
                            return;
                        }
                        else
                        {
                            ShowM("Wystąpiły błędy! Faktura nie została utworzona!", "SiT");
                            return;
                        }
                    }
                }
                else {
                    ShowM("Faktura już była wystawiona!", "SiT");
                    return;
                }
            }
        }
    }
}
