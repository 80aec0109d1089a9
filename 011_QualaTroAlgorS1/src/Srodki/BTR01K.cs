/*
 * Copies the selected fixed asset with the database function st.copy_srodek, after checking that
 * the period is not archived, asking for confirmation, a new inventory number and a document type.
 * An empty first returned value means success and refreshes the TR01 grid; otherwise that text is
 * shown.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.S1.Srodki
{
    public class BTR01K : AlgorBase
    {
        public void A00()
        {
            TN = RMArchiw("S1", rok, mc);
            // Copying goes ahead only when RMArchiw reports false for the current rok and mc.
            if (!TN)
            {

                T = ReadField("id");
                k = ShowM("Czy skopiować wybrany środek trwały?", "Środki trwałe", 4, 1);

                // Continues only when the confirmation returns 6; any other answer ends with
                // nothing changed.
                if (k == 6)
                {
                    nr = "Nowy numer";
                    nr = MyInputBox("TextBox", "Wprowadź nowy numer inwentarzowy", nr, "");
                    if (nr == "Cancel" || IsEmpty(nr)) { return; }

                    // Offers only document types that pass where_oddzial and whose opera matches
                    // BO, PK, OT or DO.
                    id = MyInputBox("ComboBox", "Wprowadź symbol dowodu", "", " select id as v,typdow||' '||coalesce(opis,'') as k from st_typdow where where_oddzial(oddzial::text,oddzial()::text) and opera ~'BO|PK|OT|DO' order by v");
                    if (id == "Cancel" || IsEmpty(id)) { return; }

                    d = Data();

                    SqlSetCommand("select st.copy_srodek(:_id::bigint,:nr::varchar,:_id_typdow::bigint,:d::date,:rok::int2,:mc::int2)");

                    SqlAddParameter("_id", T[0]);
                    SqlAddParameterT<long>("_id_typdow", id);
                    SqlAddParameter("nr", nr);
                    SqlAddParameterT<DateTime>("d", d);


                    SqlOpenQuery();

                    TMC = ReadSelect();

                    if (TMC[0] == "")
                    {
                        ShowM("Kopiowanie zakończone", "Środki trwałe");
                        GridRefresh("TR01");
                    }
                    else
                    {
                        ShowM(TMC[0], "Środki trwałe");
                    }
                }

            }
            else
            {
                ShowM("W miesiącach archiwalnych nie można kopiować", "Komunikat", 0, 2);
            }
            return;
        }
    }
}
