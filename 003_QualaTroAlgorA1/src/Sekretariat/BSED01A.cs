
/*
 * Marks the grid's selected se_dziennik_poz rows as archived, unless the permission read for the
 * journal chosen in the SED01 tool strip is P, for the user or for everyone ('.').
 */
namespace QualaTro.Algor.A1.Sekretariat
{
    public class BSED01A : AlgorBase
    {
        public void A00()
        {
            _id = GetToolStripValue("SED01", "SED01_id_se_dziennik");
            if (IsEmpty(_id))
                return;
            SqlSetCommand(" SELECT coalesce(operacja,'') FROM se_uprawnienia WHERE id_se_dziennik=:_id::int8 AND (osoba=:osoba or osoba='.') ", 0);
            SqlAddParameterT<long>("_id", _id);
            SqlOpenQuery(0, null);
            S = ReadSelect(0);
            // With no permission row, archiving goes ahead; result is set false only when the
            // block applies.
            if (IsSelect)
            {
                if (S[0] == "P")
                {
                    ShowM("Edycja zablokowana w uprawnieniach", "Komunikat", 0, 2);
                    result = false;
                    return;
                }
            }
            st = GridSelRow();
            if (!IsEmpty(st))
            {
                s1 = " UPDATE se_dziennik_poz SET archiwum=true WHERE id in (" + st + ") ";
                SqlSetCommand(s1);
                SqlOpenDml();
            }
            GridRefresh("SED01");
        }
    }
}
