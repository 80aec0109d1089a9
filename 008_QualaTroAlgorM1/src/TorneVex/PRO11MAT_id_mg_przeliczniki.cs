/*
 * Recomputes the ilosc field from ilosc_przel when the id_mg_przeliczniki value read in A03
 * differs from the one A01 stored in TT1, so A01 must run first. The multiplier comes from the
 * mg_przeliczniki row with that id.
 */
namespace QualaTro.Algor.M1.TorneVex
{
    using System.Data.Odbc;
    using QualaTro.Algor.M1;

    public class PRO11MAT_id_mg_przeliczniki : AlgorBase
    {
        public void A01()
        {
            TT1 =
              ReadField(
        "id_mg_przeliczniki");
        }
        public void A03()
        {
            TT2 =
              ReadField(
        "id_mg_przeliczniki");
            // Only the first element is compared; when it matches, ilosc is not written.
            if (!Equals(TT1[0], TT2[0]))
            {
                T =
                  ReadField(
        "id_mg_przeliczniki",
        "ilosc_przel",
        "ilosc");
                il_prz =
                  T[1];
                if (!IsEmpty(T[0]))
                {
                    SqlSetCommand(
@" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p "
    );
                    SqlAddParameterT<long>(
    "id_p",
    T[0]);
                    SqlOpenQuery();
                    TJmP =
                      ReadSelect();
                    if (!IsSelect)
                    {
                        TJmP =
                          Tabl(
        0,
        0);
                    }
                    else
                    {
                        // A zero or null factor, coalesced to 0, keeps the raw quantity; for
                        // example, 3 with factor 2.5 gives 7.5, rounded to four places.
                        if (TJmP[1] != 0)
                        {
                            il_prz =
                              Round(
        T[1] *
                                TJmP[1],
        4);
                        }
                    }
                }
                SaveField(
    "ilosc",
    il_prz);
            }
        }
    }
}
