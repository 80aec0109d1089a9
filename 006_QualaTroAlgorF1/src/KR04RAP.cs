/*
 * Guards a save of a record whose osoba_dru field is filled: when kwota, kwotaw or id_kontr_perso
 * differ from their stored values, the user must give a reason of at least eight characters, which
 * is written to the matching archive row, while cancelling sets stopp.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1
{
    namespace AvKsiegowosc
    {
        public partial class KR04RAP : AlgorBase
        {
            public void A77()
            {
                stopp = false;
                B = ReadField("osoba_dru");

                // musi czasu musi minimalnie ju¿ wystêpowaæ tylko jedna osoba!!!
                if (Length(B[0]) > 0 && !IsEmpty(B[0]))
                {
                    TO = ReadFieldOld("kwota", "kwotaw", "id_kontr_perso");
                    TN = ReadField("kwota", "kwotaw", "id_kontr_perso", "id");

                    // Only a change in these three fields asks for a reason; the id read into
                    // TN[3] is used only to find the archive row.
                    if (!Equals(TO[0], TN[0]) || !Equals(TO[1], TN[1]) || !Equals(TO[2], TN[2]))
                    {

                        p = "";
                        p = MyInputBox("TextBox", "Dokument był już wydrukowany! \n Wprowadź przyczynę poprawy rekordu. \n Anuluj spowoduje wycofanie zmian", p, "");
                        if (p == "Cancel" || IsEmpty(p))
                        {
                            stopp = true;
                            return;
                        }

                        if (Length(p) < 8)
                        {
                            ShowM("Nie można zapisać bez podania przyczyny!", "Magazyn", 0, 2);
                            // A too-short reason prompts again through recursion, which resets
                            // stopp and rereads the fields.
                            A77();
                            return;
                        }


                        // Only the archive row for this id whose enddate is null gets the reason.
                        SqlSetCommand(" UPDATE ks_kasa_poz_arch SET powod = :pp WHERE id = :idd AND enddate is null ", 0);
                        SqlAddParameter("pp", p);
                        SqlAddParameter("idd", TN[3]);
                        SqlOpenDml();

                    }
                }
            }
        }
    }
}
