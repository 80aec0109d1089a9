/*
 * Validates the current record before saving. If the master shows a prior print, it asks for a
 * reason and writes it to the archive row. It then checks prices and dates. Each failed check sets
 * result to false without returning, so later checks still run and can show more messages.
 */
namespace QualaTro.Algor.M1.NorvoMex
{
    using System.Windows.Forms;
    using QualaTro.Algor;
    
    public partial class MR01SPEC : AlgorBase
    {
        public void A99()
        {
            SaveView(":NOTICE2", "");

            TIdM = (object[])ReadFieldMaster2("osoba_print", "time_print", "opera", "id_mg_magazyny", "id_mg_dowody", "data");
            TId = (object[])ReadField2("id");
            TGr = (object[])ReadField("cena_zc", "cena3", "d_od", "d_do", "d_waznosci", "id_mg_kpr");

            // A non-empty first master field marks the document as already printed.
            if(Length(TIdM[0])>0)// dokument juz wydrukowano
            {
                p = "";
                p = MyInputBox("TextBox", "Dokument był już wydrukowany! \nWprowadź przyczynę poprawy rekordu. \nAnuluj spowoduje wycofanie zmian", p, "");
                if(p == "Cancel") {ShowM("F10 anuluje zmiany.", "Magazyn"); result = false;}
                else
                {
                    // Reasons shorter than 8 characters are not written; A09 is called instead.
                    if(Length(p) < 8) {ShowM("Nie można zapisać bez podania przyczyny!", "Magazyn", 0, 2); A09();}
                    else
                    {
                        // Only the archive row for this id whose enddate is still null receives
                        // the reason.
                        SqlSetCommand(" UPDATE mg_velsavik_pozycje_arch SET powod = :pp WHERE id = :idd AND enddate is null ");
                        SqlAddParameter("pp", p);
                        SqlAddParameterT<long>("idd", TId[0]);
                        SqlOpenDml();
                    }
                }
            }

            if(TIdM[2]=="7" && IsEmpty(TGr[0]))
            {
                ShowM("Uzupełnij nową cenę !!!", "Magazyn", 0, 3); result=false;
            }

            SqlSetCommand(" SELECT mg.kmg3(:m::bigint, :d::bigint) ");
            SqlAddParameter("m", TIdM[3]);
            SqlAddParameter("d", TIdM[4]);
            SqlOpenQuery();
            T3 = (object[])ReadSelect();

            // A true first value from mg.kmg3 makes the second price field required.
            if(T3[0] && IsEmpty(TGr[1]))
            {ShowM("Uzupełnij cenę brutto!!!", "Magazyn", 0, 3); result=false;}

            if(TGr[3]<TGr[2])
            {
                ShowM("'Data do' nie może być wcześniejsza od 'daty od'", "Sprzedaż", 0, 3); result=false;
            }

            if(TIdM[2]=="2")
            {
                // For operation "2" this only warns and does not block the save.
                if(TIdM[5]>TGr[4])
                ShowM("Asortyment przeterminowany !!!", "Magazyn");
            }

        }
    }
}
