/*
 * Each handler reads the id_projekt value and field and shows a step marker, the value and the
 * field's first element; A04 also looks the project up in SQL and writes its formatted code back
 * to MR01's id_projekt, or shows a message when no row matches.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01_xxid_projekt : AlgorBase
    {
        public void A02()
        {
            p1 = GetValueC("id_projekt");
            TGr = ReadField2("id_projekt");
            Show("a002");
            Show(p1);
            Show(TGr[0]);
        }
        public void A03()
        {
            p1 = GetValueC("id_projekt");
            TGr = ReadField2("id_projekt");
            Show("a003");
            Show(p1);
            Show(TGr[0]);
        }
        public void A04()
        {
            p1 = GetValueC("id_projekt");
            TGr = ReadField2("id_projekt");
            Show("a004");
            Show(p1);
            Show(TGr[0]);
            // Builds year/register/number.suffix with the number left-padded to four digits, so 7
            // becomes 0007.
            s1 = @"select  rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2
			from produkcja.projekt p
			left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr where p.id=:_id_proj";
            SqlSetCommand(s1);
            // The query is keyed by the field's first element, not by p1.
            SqlAddParameterT<long>("_id_proj", TGr[0]);
            SqlOpenQuery();
            TInd = ReadSelect();
            if (IsSelect)
            {
                // Only the first column of the selected row is written back.
                SetValue("MR01", "id_projekt", TInd[0]);
            }
            else
            {
                ShowM("Brak w bazie projektu o podanym kodzie", "Komunikat", 0);
            }
        }
    }
}
