/*
 * Asks whether to create a new RB report, then collects report type, year, quarter and submission
 * purpose through a four-combo input dialog and rejects the input if any of them is empty. It then
 * calls the database function modulf1.rb with those four values behind a wait cursor and progress
 * indicator. Afterwards it shows either the message the function returns or a success notice after
 * refreshing grid FR08.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1.Finanse;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR08U : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy chcesz utworzyć nowe sprawozdanie RB ?", "Komunikat", (int)MessageBoxButtons.YesNo, 1);
            // 6 is the WinForms DialogResult.Yes value, so any other answer ends the method
            // without doing anything.
            if ( k == 6 )
            {
                opis = "";
                def = ToString("") + "|@|" + ToString("") + "|@|" + ToString("") + "|@|" + ToString("");
                // Each query feeds one combo box and supplies a value column v and a display
                // column k; the null row gives an empty first choice.
                sel1 = "select 'Rb-N' as v, 'Rb-N' as k union select 'Rb-Z' as v, 'Rb-Z' as k union select null as v, null as k order by k nulls first";
                sel2 = "SELECT wartosc as v, wartosc as k FROM iksys.sl_literalny WHERE kods='ROK' union select null as v, null as k order by k desc nulls first";
                object sel3 = "SELECT 1 as v, 1 as k union SELECT 2 as v, 2 as k union SELECT 3 as v, 3 as k union SELECT 4 as v, 4 as k union select null as v, null as k order by k nulls first";
                object sel4 = " SELECT 0 as v, 'Złożenie' as k union select 1 as v, 'Korekta' as k union select null as v, null as k order by k desc nulls first";
                sel = sel1 + " |@| " + sel2 + " |@| " + sel3 + " |@| " + sel4;

                // The control types, labels, defaults and queries are each "|@|"-joined lists,
                // matched by position across the four combo boxes.
                KmC = MyInputBox("ComboBox|@|ComboBox|@|ComboBox|@|ComboBox", "Wybierz rodzaj sprawozdania|@|Podaj rok|@|Podaj kwartał|@|Cel złożenia", def, sel);
                c = "|@|";
                if (KmC != "Cancel")
                {
                    // The split uses «, so the "|@|" separators are turned into « first.
                    KmC = Replace(KmC, c, "«");
                    TKmC = SplitToTabl(KmC, "«");

                }
                else
                {
                    ShowM("Tworzenie sprawozdania anulowano", "Finanse", 0, 0);
                    return;
                }

                // Messages accumulate, so the user sees every missing field at once.
                if (IsEmpty(TKmC[0]))
                    opis = "Nie wybrano rodzaj sprawozdania !\n\n";

                if (IsEmpty(TKmC[1]))
                    opis = opis + "Nie wybrano roku sprawozdania !\n\n";

                if (IsEmpty(TKmC[2]))
                    opis = opis + "Nie wybrano kwartału sprawozdania !\n\n";

                if (IsEmpty(TKmC[3]))
                    opis = opis + "Nie wybrano celu złożenia sprawozdania !\n\n";

 
                if (Trim(opis) != "")
                {
                    ShowM(opis + "\n\nSprawozdanie nie utworzone.", "Komunikat", 0, 2);
                    return;
                }

                SetCursor(2, "Zintegrowany System Zarządzania Eden ", "Proszę czekać", 2);
                ProgressStart();

                SqlSetCommand(" SELECT modulf1.rb(:_typ::text, :_rok::smallint, :_kwartal::smallint, :_rodzaj::text) ", 0);
                
                SqlAddParameter("_typ", TKmC[0]);
                SqlAddParameter("_rok", TKmC[1]);
                SqlAddParameter("_kwartal", TKmC[2]);
                SqlAddParameter("_rodzaj", TKmC[3]);

                SqlOpenQuery(0);
                KOM = (object[])ReadSelect();

                ProgressStop();
                SetCursor(0);
                // A non-empty first column from the function counts as an error text, and an empty
                // one as success.
                if (KOM[0] != "")
               {
                    ShowM(KOM[0], "Finanse",0,0);
                    return;
                }

                GridRefresh("FR08");
                ShowM("Sprawozdanie utworzono", "Komunikat", 0, 0);

            }
            
        }
    }
}
