
/*
 * Handles two actions of a bank statement screen: A00 hides the BKR05R button from users without
 * the service flag, except in company SMG, and A04 asks before a new statement is added and warns
 * when the same bank already has a statement in a later period.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KR05 : AlgorBase
    {
        public void A00()
        {
            // Coalesce turns a missing flag into false, so users with no value are treated as
            // non-service.
            SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ");
            SqlOpenQuery();
            OS = ReadSelect();
            // For company SMG the check is skipped, so the button stays visible to every user
            // there.
            if (idfirm != "SMG")
            {
                if (!OS[0])
                    HideButton("BKR05R", true);
            }
        }
        public void A04()
        {
            // Only in month 1 is ks_przepisz_all run for the current year and books, before the
            // prompt is shown.
            if (mc == 1)
            {
                SqlSetCommand(" select iksys.ks_przepisz_all( :_r::smallint, :_k::smallint )");
                SqlAddParameter("_r", rok);
                SqlAddParameter("_k", ksiegi);
                SqlOpenDml();
            }

            y = ShowM("Czy dodać nowy wyciąg bankowy ?", "Komunikat", 4, 1);

            if (y == 6)
            {
                ID = GetToolStripValue("KR05", "KR05_id_sl_bank");
                // Row-value comparison orders by year, then month, so any statement
                // for this bank in a later period matches.
                SqlSetCommand(" SELECT id FROM ks_bank WHERE id_sl_bank=:_id AND (rok,mc)>(:_rok,:_mc) limit 1");                
                SqlAddParameterT<long>("_id", ID);
                SqlAddParameter("_rok", rok);
                SqlAddParameter("_mc", mc);
                SqlAddParameter("_ksiegi", ksiegi);
                SqlOpenQuery();

                IS = ReadSelect();
                // Only the presence of a row matters here, which is why the query uses limit 1;
                // the warning is shown but the method goes on.
                if (IsSelect)
                {
                    ShowM("Występują wyciągi bankowe w następnym miesiącu", "Komunikat", 0, 2);
                }
               
            }
            else
            {
                result = false;
            }
        }

    }
}
