/*
 * Marks specification rows as defective from a grid action. It first reads the panel's status and
 * stops with a message when that status is 11. Otherwise it takes the ids of the selected grid
 * rows, falling back to the current record's id. Several comma-separated ids are flagged together
 * by one UPDATE after a confirmation. A single id opens a two-field input box, where exactly one
 * of a quantity or a percentage must be filled, and both values go to the function
 * ocynk.towar_wada.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR04SPECW : AlgorBase
    {
        public void A00()
        {
            T = ((object[])(ReadFieldPanel("OCR04", "id", "status")));
            // A status of 11 counts as approved, so no change is allowed from here on.
            if ((T[1] == 11))
            {
                ShowM("Odwieszanie zatwierdzone - nie można już zmieniać", "Komunikat");
                return;
            }
            Gr = ((object[])(ReadField("id")));
            st = GridSelRow("OCR04SPEC");
            if (IsEmpty(st))
            {
                st = ToString(Gr[0]);
            }
            if (!IsEmpty(st))
            {
                // A comma means several rows are selected; only answer 6 runs the update, and this
                // branch never refreshes the grid.
                if (Contains(st, ","))
                {
                    k = ShowM("Czy oznaczyć zaznaczone pozycje jako do ponownego ocynku?", "Ocynkownia", 4, 1);
                    if ((k == 6))
                    {
                        // The id list goes in as one text parameter and is split into a bigint
                        // array in SQL, so "4,7" matches rows 4 and 7.
                        s1 = " UPDATE ocynk.oc_odwieszanie_spec SET wada = true, icolor = 6 WHERE id = ANY ( string_to_array( :_ids :: text, ',' ) :: bigint[] )";
                        SqlSetCommand(s1);
                        SqlAddParameter("_ids", st);
                        SqlOpenDml();
                        return;
                    }
                }
                else
                {
                    def = ((ToString("", null) + "|@|") + ToString("", null));
                    sel = (_sel + " |@| ");
                    KmC = MyInputBox("Currency|@|Currency", "Podaj ilość|@|LUB\n\nPodaj procent", def, sel);
                    c = "|@|";
                    if ((KmC != "Cancel"))
                    {
                        // The two-part separator becomes a single character before splitting, so
                        // element 0 is the quantity and element 1 the percentage.
                        KmC = Replace(KmC, c, "«");
                        TKmC = SplitToTabl(KmC, "«");
                        // Exactly one field may be filled: "5" and "" passes, while both filled or
                        // both empty returns with a message.
                        if (((TKmC[0] != "") && (TKmC[1] != "")))
                        {
                            ShowM("Zdecyduj się tylko na jeden podział", "Komunikat");
                            return;
                        }
                        if ((IsEmpty(TKmC[0]) && IsEmpty(TKmC[1])))
                        {
                            ShowM("Zdecyduj się na jeden z podziałów", "Komunikat");
                            return;
                        }
                        SqlSetCommand("SELECT ocynk.towar_wada( :_id_oc_odwieszanie_spec :: bigint, :_ilosc :: text, :_procent :: text )");
                        SqlAddParameter("_id_oc_odwieszanie_spec", st);
                        SqlAddParameter("_ilosc", TKmC[0]);
                        SqlAddParameter("_procent", TKmC[1]);
                        SqlOpenDml();
                    }
                    // Also reached after Cancel, so the grid reloads either way.
                    GridRefresh("OCR04SPEC");
                }
            }
        }
    }
}
