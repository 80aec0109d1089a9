/*
 * Generates a warehouse document from the selected record through the database function
 * mg.kosztorys_velsavik_mag. A00 reads the record's id and status, looks up a warehouse and date
 * for it, asks for an RW document type and a date, then passes all three to the function and shows
 * its returned text.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMR02SB1G : AlgorBase
    {
        public void A00()
        {
            T = (object[])ReadField("id", "status");

            // An empty id ends silently; a true status means a document was already generated, so
            // nothing runs.
            if (!IsEmpty(T[0]))
            {
                if (T[1])
                {
                    ShowM("Dokument magazynowy był już raz wygenerowany z tej pozycji", "Komunikat");
                    return;
                }
            }
            else
            {
                return;
            }

            // Without ORDER BY, limit 1 takes whichever joined row comes first; its values only
            // caption and prefill the date prompt.
            SqlSetCommand(" SELECT magazyn,d.data from mg_kosztorys_velsavik d "
            + " left join mg_kosztorys_velsavik_poz p on p.id_mg_kosztorys_velsavik=d.id "
            + "left join mg_magazyny m on m.id=p.id_mg_magazyny "
            + "where d.id=:_id "
            + " limit 1");

            SqlAddParameter("_id", T[0]);
            SqlOpenQuery();

            MG = (object[])ReadSelect();

            DOK = MyInputBox("ComboBox", "Wybierz rodzaj dokumentu:", "", "select typdo as v,typdo as k from mg_dowody where opera='2' and typdo~'^RW' order by 2");

            // Cancelling either prompt stops before the database function runs.
            if (DOK=="Cancel" || IsEmpty(DOK))
                return;

            data = MyInputBox("DateTimePicker", "Dokument " + DOK + " w magazynie " + MG[0] + " z datą:", ToString(MG[1]), "");

            if (data=="Cancel")
                return;

            if (IsEmpty(data))
                return;

            SqlSetCommand(" SELECT mg.kosztorys_velsavik_mag(:_id::bigint,:_typdo::text,:_data::date) ");
            SqlAddParameterT<DateTime>("_data", data);
            SqlAddParameterT<string>("_typdo", DOK);
            SqlAddParameterT<long>("_id", T[0]);

            SqlOpenQuery();

            KOM = (object[])ReadSelect();

            // The function's message is shown only when a row came back.
            if (IsSelect == true)
            {
                ShowM(KOM[0], "Komunikat");
            }

            GridRefresh("MR02SB1");
        }
    }
}
