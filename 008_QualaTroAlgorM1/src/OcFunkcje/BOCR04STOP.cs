/*
 * Checks and records the end time for the current record. It reads four form fields and stops with
 * result false while any row in ocynk.do_odwieszenia still links to the record's
 * id_oc_podwieszanie. Otherwise, when data_start is set and data_koniec is empty, it asks for
 * confirmation and updates ocynk.oc_odwieszanie.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR04STOP : AlgorBase
    {
        public void A00()
        {
            // Later steps rely on this order: T[0] is id, T[1] data_start, T[2] data_koniec, T[3]
            // id_oc_podwieszanie.
            T = ReadField(new[] { "id", "data_start", "data_koniec", "id_oc_podwieszanie" });
            if (!IsEmpty(T[0]))
            {
                if (IsEmpty(T[1]))
                    ShowM("Nie można zaznaczyć 'Koniec odwieszania' bo nie było zaznaczenia 'Start odwieszania'", "Komunikat", 0, 2);

                // exists() yields a single boolean row, so TL[0] is true whenever at least one
                // linked row remains.
                SqlSetCommand(" select exists( select id from ocynk.do_odwieszenia where id_oc_podwieszanie = :_id_oc_podwieszanie ) ");
                SqlAddParameterT<long>("_id_oc_podwieszanie", T[3]);
                SqlOpenQuery();
                TL = ReadSelect();
                if (TL[0] == true)
                {
                    ShowM("Nie wszystki pozycje zostały odwieszone\n\nZaznaczenie 'Koniec odwieszanie' niemożliwe", "Ocynkownia", 0, 2);
                    result = false;
                    return;
                }

                if (!IsEmpty(T[0]) && !IsEmpty(T[1]))
                {
                    if (IsEmpty(T[2]))
                    {
                        SqlSetCommand(" SELECT s.numer FROM ocynk.sl_trawersa s JOIN ocynk.oc_podwieszanie p ON p.id_sl_trawersa = s.id WHERE p.id = :_id_oc_podwieszanie ");
                        SqlAddParameterT<long>("_id_oc_podwieszanie", T[3]);
                        SqlOpenQuery();
                        TR = ReadSelect();
                        // TR[0] is the numer of the sl_trawersa joined through the record, used
                        // only in the prompt text.
                        y = ShowM("Czy zaznaczyć koniec odwieszania dla trawersy " + ToString(TR[0]) + " ?", "Ocynkownia", 4, 1);
                        // The update runs only when ShowM returns 6.
                        if (y == 6)
                        {
                            // Sets status 2, clears icolor and stamps data_koniec with the
                            // database's now(). The OCR04 grid is then refreshed at T[0] and
                            // OCR04M is opened.
                            SqlSetCommand(" UPDATE ocynk.oc_odwieszanie SET status = 2, icolor = null, data_koniec = now() WHERE id = :_id ");
                            SqlAddParameterT<long>("_id", T[0]);
                            SqlOpenDml();
                            GridRefresh("OCR04", T[0]);
                            OpenSpec("OCR04M|OCR04M");
                        }
                    }
                }
            }
        }
    }
}
