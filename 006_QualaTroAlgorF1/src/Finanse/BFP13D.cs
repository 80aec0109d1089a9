/*
 * When the id field is not empty, lets the user pick one of that record's saved copies, newest
 * first, and displays the chosen copy.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFP13D : AlgorBase
    {
        public void A00() {
            //Funkcja ma wyciągnąć i wyświetlić dane modelu
            panelName = PanelName();
            T = ReadField("id");

            if (!IsEmpty(T[0]))
            {
                kopia = -1;
                // Each option's value is the copy number; coalesce turns a null user name or
                // description into empty text in the label.
                sel = "select kopia as v, 'Kopia '||kopia||' Dzień:'||to_char(datefile,'YYYY-MM-DD HH24:MI')||' '||coalesce(username,'')||coalesce('  '||coalesce(opis,''),'')  as k from largeobject where panel_name='FR04' and id_table=" + ToString(ToInt(T[0])) + " order by kopia desc";
                kopia = MyInputBox("ComboBox", "Wybierz zapisaną  kopię", "", sel);
                if (kopia == "Cancel" || IsEmpty(kopia))
                    return;
                LargeObjectShow("ks_notaods", T[0], "", ToInt(kopia));
            }


        }
    }
}
