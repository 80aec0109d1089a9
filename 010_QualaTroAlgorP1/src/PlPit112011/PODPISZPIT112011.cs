/*
 * Signs PIT-11 declarations for the year taken from the rok field. After a Yes answer and a
 * successful certificate open, each saved but unsigned PIT1120 row of that year goes to
 * DeklPodpisz. The podpis flags are then recomputed and grid PA09B is refreshed.
 */
namespace QualaTro.Algor.P1.PlPit112011
{
    using QualaTro.Algor;

    public class PODPISZPIT112011 : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il > 0)
            {
                tRok = ReadField("rok");
                _rok = ToInt(tRok[0]);
                k = ShowM("Czy chcesz podpisać deklaracje PIT-11 ?", "Płace", 4 /*_YESNO*/, 1 /*_NO*/);
                if (k != 6 /*_YES*/)
                    return;
                // Any nonzero result from DeklCertOpen stops here, before the try, so
                // DeklCertClose runs only after a certificate was opened.
                x = DeklCertOpen();
                if (x != 0)
                {
                    ShowM("Nie ma certyfikatu", "", 0 /*_OK*/, 0 /*_OK*/);
                    return;
                }
                try
                {
                SqlSetCommand(" SELECT id FROM pl_pit11_2013 WHERE rok=:_rok AND kod_deklaracji='PIT1120' AND coalesce(save,false)=true AND coalesce(podpis,false)=false ", 0);
                SqlAddParameter("_rok", _rok);
                SqlOpenQuery();
                dynamic _id;
                while (SqlRead(out _id))
                {
                    DeklPodpisz(_id[0]);
                }
                // Covers every row of the year and code, so podpis ends true exactly where
                // dekl_signed is non-empty.
                SqlSetCommand(" UPDATE pl_pit11_2013 SET podpis=(length(coalesce(dekl_signed,''))>0) WHERE rok=:_rok AND kod_deklaracji='PIT1120' ", 0);
                SqlAddParameter("_rok", _rok);
                SqlOpenQuery();
                }
                finally
                {
                    DeklCertClose();
                }
                GridRefresh("PA09B");
                ShowM("Podpisanie deklaracji jest zakończone.", "Płace", 0 /*_OK*/, 0 /*_OK*/);
            }
        }

    }
}
