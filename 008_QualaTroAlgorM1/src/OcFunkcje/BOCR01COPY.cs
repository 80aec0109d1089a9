/*
 * Copies the selected offer into a new one for a chosen year. A00 reads the current record, asks
 * for confirmation and a target year, then calls the database function ocynk.oc_oferta_copy. It
 * finishes by refreshing grid OCR01 and moving to the new record. State is kept in inherited
 * fields such as T, REJ, k and KOM.
 */
using System.Windows.Forms;

using QualaTro.Algor.M1.OcFunkcje;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR01COPY : AlgorBase
    {
        public void A00()
        {
            // T holds id, rok_kal, numer and id_oc_rejestry in that order; nothing happens when id
            // is empty.
            T = ReadField("id", "rok_kal", "numer", "id_oc_rejestry");

            if (!IsEmpty(T[0]))
            {

                SqlSetCommand(@" SELECT rejestr FROM ocynk.oc_rejestry where id = :_id_oc_rejestry :: bigint; ");
                SqlAddParameterT<long>("_id_oc_rejestry", T[3]);
                SqlOpenQuery();

                REJ = ReadSelect();

                k = ShowM("Czy chcesz przekopiować ofertę " + ToString(T[2]) + "/" + ToString(REJ[0]) + "/" + ToString(T[1]) + " na nową ?", "Ocynkownia", 4, 1);

                // Copying continues only when ShowM returns 6; any other answer ends the method
                // silently.
                if (k == 6)
                {
                    // Years run downwards from the M1 module's rok_kal + 1, so with module year
                    // 2024 the newest choice is 2025.
                    combo_rok = @"
                                    SELECT wartosc as v, wartosc as k
                                    FROM iksys.sl_literalny
                                    WHERE kods='ROK' and wartosc::integer <= (SELECT rok_kal + 1 FROM iksys.moduly where modul = 'M1')
                                    ORDER BY wartosc DESC
                                ";

                    def = ToString(T[1]);

                    _rok = MyInputBox("ComboBox", "Rok oferty", def, combo_rok);

                    if (_rok == "Cancel")
                    {
                        ShowM("Kopiowanie anulowane", "Ocynkownia");
                        return;
                    }

                    SqlSetCommand(@" SELECT ocynk.oc_oferta_copy(:_id_oc_oferta :: bigint, :_rok_kal :: smallint); ");

                    SqlAddParameterT<long>("_id_oc_oferta", T[0]);
                    SqlAddParameter("_rok_kal", _rok);

                    SqlOpenQuery();

                    // The function returns "message|numer": part 0 is shown to the user, and part
                    // 1 is used to seek the new row.
                    KOM = ReadSelect();
                    ShowM(Split(KOM[0], "|", 0), "Komunikat");

                    // rok_kal is changed only when the chosen year differs from the source offer's
                    // year.
                    if (_rok != ToString(T[1]))
                    {
                        SetValue("rok_kal", _rok);
                    }

                    GridRefresh("OCR01");
                    GridRecordSeek("OCR01", "numer", Split(KOM[0], "|", 1));
                }

            }
        }
    }
}
