
/*
 * Asks the user for either a kilogram amount or a piece count for the selected OCR03SPEC2 row. It
 * passes that value and the master record id to the database function ocynk.towar_trawersa in
 * 'update' mode. Both grids are then refreshed.
 */
namespace QualaTro.Algor.M1.OcFunkcje
{
    public partial class BOCR03SPEC : AlgorBase
    {
        /// <summary>
        /// Podziel trawersy na pół
        /// </summary>
        public void A05()
        {
            T = ReadFieldPanel(new[] { "OCR03SPEC2", "id", "id_kr_paczki" });
            T1 = ReadFieldMaster(new[] { "id", "status" });

            st = ToString(T[0]); // id_oc_podwieszanie_spec
            // Without a row id from the panel, no dialog opens.
            if (!IsEmpty(st))
            {
                def = ToString("") + @"|@|" + ToString("");
                sel = _sel + (' ' + "|@|" + ' ');
                // Both answers come back in one string, joined by |@|, kilograms first; Cancel
                // skips the rest.
                KmC = MyInputBox(@"Currency|@|Currency", @"Podaj ilość kilogramów podwieszonych|@|LUB" + '\n' + '\n' + "Podaj ilość sztuk podwieszonych", def, sel);
                c = '|' + "@" + '|';
                if (KmC != "Cancel")
                {
                    // The separator becomes the single « so SplitToTabl can split on one marker.
                    KmC = Replace(KmC, c, "«");
                    TKmC = SplitToTabl(KmC, "«");

                    // Exactly one value must be given; otherwise a message is shown before any
                    // database call.
                    if (TKmC[0] != "" && TKmC[1] != "")
                    {
                        ShowM("Zdecyduj się tylko na jeden podział", "Komunikat");
                        return;
                    }

                    if (IsEmpty(TKmC[0]) && IsEmpty(TKmC[1]))
                    {
                        ShowM("Zdecyduj się na jeden z podziałów", "Komunikat");
                        return;
                    }
                    // Both values are sent as text, including the empty one.
                    SqlSetCommand(@"SELECT ocynk.towar_trawersa( 'update' :: text, :_id_oc_podwieszanie :: bigint, null :: text, :_id_oc_podwieszanie_spec :: text, :_ilosc_kg :: text, :_sztuki :: text)");
                    SqlAddParameter(@"_id_oc_podwieszanie", T1[0]);
                    SqlAddParameter(@"_id_oc_podwieszanie_spec", st);
                    SqlAddParameter(@"_ilosc_kg", TKmC[0]);
                    SqlAddParameter(@"_sztuki", TKmC[1]);

                    SqlOpenDml();
                    GridRefresh("OCR03SPEC");
                    GridRefresh("OCR03SPEC2");
                    RefreshCounters("OCR03SPEC");
                    RefreshCounters("OCR03SPEC2");
                }
            }
        }
    }
}
