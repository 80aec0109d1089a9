/*
 * Checks a warehouse document line before it is saved. It reads fields from the master record, the
 * row and the panel, then runs up to three database checks. Each failed check shows a message and
 * sets result to false. Only the missing-index case on a new record returns early, so several
 * messages can appear in one call.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MR01SPEC : AlgorBase
    {

        public void A09()
        {
            TIdM = (object[])ReadFieldMaster2(new string[] {"osoba_print","time_print","opera","id_mg_magazyny","id_mg_dowody","data"});
            TId = (object[])ReadField2(new string[] { "id","ilosc" });
            TGr = (object[])ReadField(new string[] { "cena_zc", "cena3", "d_od", "d_do", "d_waznosci", "id_mg_kpr", "id_mg_slin_new", "id_mg_slin" });

            // This check runs only when id_mg_kpr (TGr[5]) is set and opera is "2". Whatever it
            // finds, the code below still runs.
            if (!IsEmpty(TGr[5]) && TIdM[2] == "2")
            {
                // The query returns true when the master date is earlier than the date of the
                // delivery document, reached through the kpr row and its position.
                SqlSetCommand("select :_data_r::date < d.data from mg_kpr k left join mg_velsavik_pozycje p on p.id = k.id_mg_velsavik_pozycje left join mg_velsavik d on d.id = p.id_mg_velsavik where k.id = :_id_kpr");
                SqlAddParameterT<long>("_id_kpr", TGr[5]);
                SqlAddParameterT<DateTime>("_data_r", TIdM[5]);
                SqlOpenQuery();
                if ((bool)ReadSelect()[0])
                {
                    ShowM("Data rozchodu mniejsza, niż data dostawy.", "Magazyn", 0, 2);
                    result=false;
                }
            }
            SqlSetCommand("SELECT typdo FROM mg_dowody where id =:_id_velsavik");
            SqlAddParameterT<long>("_id_velsavik", TIdM[4]);
            SqlOpenQuery();
            object[] VAL2 = ReadSelect();
            // Appending "" turns a null typdo into an empty string, so a missing type falls
            // through to the else branch.
            if (VAL2[0] + "" == "ZI-" && IsEmpty(TGr[6])) //jeżeli zewn. inwentaryz.
            {
                ShowM("Uzupełnij nowy indeks !!!", "Magazyn", 0, 3);
                PanelSetCurrentCell("id_mg_slin_new");
                result = false;
            }
            else
            {
                r = IsNewRecord();
                if ((bool)r)
                {
                    if (TIdM[2] == "1" && IsEmpty(TGr[7]))  //ust.indeksu
                    {
                        ShowM("Uzupełnij indeks !!!", "Magazyn", 0, 3);
                        PanelSetCurrentCell("id_mg_slin");
                        result = false;
                        // The early return skips the valid_insert call for a record that has no
                        // index yet.
                        return;
                    }
                }
                T6 = (object[])ReadField("id_mg_velsavik");
                SqlSetCommand(" select mg.valid_insert(:_id::bigint)");
                SqlAddParameterT<long>("_id", T6[0]);
                SqlOpenQuery();
                VAL = ReadSelect();
                // Any non-empty text returned by mg.valid_insert becomes the error message.
                if (!IsEmpty(VAL[0]))
                {
                    ShowM(VAL[0], "Magazyn", 0, 3);
                    result = false;
                }
            }

       }
    }
}
