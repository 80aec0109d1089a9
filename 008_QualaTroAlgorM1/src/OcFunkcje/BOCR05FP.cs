/*
 * Lets the user change the payment method and payment due date of a sale invoice linked to the
 * selected OCR05 grid row. The link is read before and after a grid refresh, and the sale row is
 * checked for a receipt number or cash entry before anything changes. The new values come from a
 * two-field input box and go to the database function ocynk.oc_faktura_zmiana_spzap. The OCR05
 * combo and grid are reloaded only after that function returns empty text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR05FP : AlgorBase
    {
        public void A00()
        {
            // Reading the link once before and once after the refresh tells whether the refresh is
            // what brought in the linked sale row.
            GR = ReadField("id", "id_mg_sprzedaz");
            GridRefresh("OCR05", GR[0]);
            T = ReadField("id", "id_mg_sprzedaz");
            // Stops when the pre-refresh read has no invoice but the post-refresh read has one,
            // and reports the delivery note number from T[1].
            if (IsEmpty(GR[1]) && !IsEmpty(T[1]))
            {
                GridSetComboSelectMyForm("OCR05", "id_mg_sprzedaz");
                ReloadComboData("OCR05_id_mg_sprzedaz");
                ShowM("Faktura sprzedaży została już wystawiona do WZ numer " + ToString(T[1]), "Ocynkownia", 0, 2);
                return;
            }
            // With no linked sale id after the refresh, the method ends without asking anything.
            if (!IsEmpty(T[1]))
            {
                k = ShowM("Czy zmienić sposób płatności faktury ?", "Ocynkownia", 4, 1);
                // Only a return value of 6 from the question continues; any other answer leaves
                // the method.
                if (k == 6)
                {
                    SqlSetCommand(
                        " SELECT nr_faktury, nr_paragonu, id_ks_kasa_poz FROM mg_sprzedaz WHERE id = :_id_mg_sprzedaz ", 0
                    );
                    SqlAddParameterT<long>("_id_mg_sprzedaz", T[1]);
                    SqlOpenQuery(0);
                    TNum = ReadSelect(0);
                    // If no mg_sprzedaz row matches, three NULLs stand in, so the receipt and cash
                    // checks below find nothing and the change goes ahead.
                    if (!IsSelect) {
                        TNum = Tabl(NULL, NULL, NULL);
                    }

                    if (!IsEmpty(TNum[1]))
                    {
                        ShowM("Do faktury wydrukowano paragon. Nie można zmieniać", "Ocynkownia", 0, 2);
                        return;
                    }

                    if (!IsEmpty(TNum[2]))
                    {
                        ShowM("Do faktury wykonano zapłatę do kasy. Nie można zmieniać", "Ocynkownia", 0, 2);
                        return;
                    }
                    r = ToInt(rokKal);
                    m = ToInt(mcKal);
                    k = ToInt(ksiegi);
                    TN = RMArchiw("F1", r, m);
                    SqlSetCommand(
                        " SELECT now() :: date ", 0
                    );
                    SqlOpenQuery(0);
                    DataNow = ReadSelect(0);
                    SqlSetCommand(
                        " SELECT (now()+ interval '30 days') :: date ", 0
                    );
                    SqlOpenQuery(0);
                    DATA = ReadSelect(0);
                    sel = " select id as v, spzap||' '||opis as k from mg_spzap ";
                    // The defaults line up with the field list: "G" for the combo and today's date
                    // for the picker.
                    def = ToString("G") + "|@|" + DataNow[0];
                    _sel = sel + "|@|" + DataNow[0];
                    KmC = MyInputBox("ComboBox|@|DateTimePicker", "Sposób płatności|@|Termin płatności", def, _sel);
                    c = "|@|";
                    if (KmC != "Cancel")
                    {
                        // The separator becomes a single mark before splitting, so TKmC[0] is the
                        // chosen method id and TKmC[1] the date.
                        KmC = Replace(KmC, c, "«");
                        TKmC = SplitToTabl(KmC, "«");
                    }
                    else
                    {
                        ShowM("Zmiana sposoby płatności anulowana", "Ocynkownia", 0, 0);
                        return;
                    }

                    SqlSetCommand(
                        @" SELECT ocynk.oc_faktura_zmiana_spzap(:_id_mg_sprzedaz :: bigint, :_spzap :: bigint, :_termin :: date )", 0);
                    SqlAddParameterT<long>("_id_mg_sprzedaz", T[1]);
                    SqlAddParameterT<long>("_spzap", TKmC[0]);
                    SqlAddParameterT<DateTime>("_termin", TKmC[1]);
                    SqlOpenQuery(0);
                    KOM = ReadSelect(0);
                    // Empty text from the function means the change was made; any other text is
                    // shown and stops the method before the refresh.
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                        return;
                    }
                    GridSetComboSelectMyForm("OCR05", "id_mg_sprzedaz");
                    ReloadComboData("OCR05_id_mg_sprzedaz");
                    GridRefresh("OCR05");
                }
            }
        }
    }
}
