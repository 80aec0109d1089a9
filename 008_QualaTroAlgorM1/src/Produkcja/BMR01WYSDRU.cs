/*
 * Lets the user pick a report from a dictionary-driven combo box, then fills it with key-value
 * pairs from a database function for the current shipment id and shows it.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BMR01WYSDRU : AlgorBase
    {

        public void A00() 
        {
            sciezka = "";

            sciezka = this.MyInputBox("ComboBox", "Wybierz raport", sciezka, @" select p.opis as v,p.kods as k from firma_slownik f left join firma_slownik_poz p on p.id_firma_slownik=f.id where f.kods='FOLDERWYS' ");

            // A result of "Cancel" skips all further steps.
            if (sciezka != "Cancel") 
            {
                st = GridSelRow("MR01WYS");
                T = ReadFieldPanel("MR01WYS", "id");

                // With no grid rows selected, the id shown in the panel becomes the selection.
                if( IsEmpty(st) ) {
                    st = ToString(T[0]);
                }

                c = ",";

                TID = SplitToTabl(st, c);

                // Returns text pairs v and k for the id passed as :id, cast to bigint.
                ZNACZNIK_SEL = " select v ,k from produkcja.wysylka_znaczniki(:id :: bigint)  x( v text, k text)";

                WordReplaceShow(sciezka, ZNACZNIK_SEL, T[0], "MR01WYS", "");
            }

            
        }

    }
}
