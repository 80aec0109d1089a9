using System.Linq;

namespace QualaTro.Algor.N1.AvNarzedziownia
{
    /// <summary>
    /// Tool-room kit checks; each hook reports refusal by setting result to false after showing a
    /// message.
    /// </summary>
    public class NS01ZESTAW : AlgorBase
    {
        public void A04() // DODAJ POZYCJE - NARZĘDZIOWNIA POZYCJA ZESTAWU POZYCJA
        {
            TGr = ReadFieldMaster2("zestaw");
            // An empty zestaw flag is refused before the truth test, and the early return keeps it
            // from being evaluated as a flag.
            if (IsEmpty(TGr[0]))
            {
                ShowM("Dodawać pozycje można tylko dla zestawów!");
                result = false;
                return;
            }
            if (!TGr[0])
            {
                ShowM("Dodawać pozycje można tylko dla zestawów!");
                result = false;
            }
        }

        public void A06()
        {
            TGr = ReadField("id", "id_na_velsavik_pozycje");  // id id_dokumentu
            SqlSetCommand($" SELECT exists (select 1 from na_slin_zestaw where id_na_slin_zestaw=:_id) ");
            SqlAddParameter("_id", TGr[0]);
            SqlOpenQuery();
            // EXS to juz nie tylko parameter ale table 
            EXS = ReadSelect();
            // Any na_slin_zestaw row pointing at this item means a later document uses it, so
            // editing is refused.
            if (EXS[0])
            {
                ShowM("Nie można poprawiać gdyż są już powiązane kolejne dokumenty");

                result = false;
            }
            // A filled id_na_velsavik_pozycje means the item came from a document line; both checks
            // run, so two messages may show.
            if (!IsEmpty(TGr[1]))
            {
                ShowM("Tej pozycji nie można poprawiać w tym miejscu!");
                result = false;
            }
        }

        public void A11()
        {
            TGr = ReadField("id", "id_na_velsavik_pozycje");  // id id_dokumentu
            SqlSetCommand($" SELECT exists (select 1 from na_slin_zestaw where id_na_slin_zestaw=:_id) ");
            SqlAddParameter("_id", TGr[0]);
            SqlOpenQuery();
            // EXS to juz nie tylko parameter ale table 
            EXS = ReadSelect();
            // Same two checks as editing, guarding deletion.
            if (EXS[0])
            {
                ShowM("Nie można kasować gdyż są już powiązane kolejne dokumenty");
                result = false;
            }
            if (!IsEmpty(TGr[1]))
            {
                ShowM("Tej pozycji nie można kasować w tym miejscu!");
                result = false;
            }
        }
    }

}
