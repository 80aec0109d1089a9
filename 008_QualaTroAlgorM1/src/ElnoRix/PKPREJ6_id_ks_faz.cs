using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix
{
    /// <CD>
    /// CD PKPREJ6_id_ks_faz odczyt naglowka faktury ksiegowej
    /// </CD>
    public class PKPREJ6_id_ks_faz : AlgorBase
    {
        public void A03() // odczyt dokumentu faktury
        {
            T = ReadField("id_ks_faz");
            TO = ReadFieldOld("id_ks_faz");
            // Only a changed invoice link triggers the copy, so re-saving an entry with the same
            // link keeps any hand-edited date, number, amounts or description.
            if (!Equals(T[0], TO[0])) // jesli fakturę wpisujemy osobno, a len klikamy
            // w DK numer faktury, to zostaje prawidłowy wpis, ale, nie jest wykonywane nic więcej
            {
                if (!Empty(T[0]) && !IsEmpty(T[0]))
                {
                    // A NULL number, amount or description comes back as an empty string or 0, but
                    // the date is not coalesced and can be NULL.
                    SqlSetCommand("select d_dowodu,coalesce(nr_dowodu,''),coalesce(k_netto,0),coalesce(k_vat,0),coalesce(kwota,0),coalesce(opis,'') from ks_faz where id=:_id", 0);
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenQuery(0);
                    D = ReadSelect(0);
                    if (IsSelect)
                    {
                        // The header fields are copied together from one row, and the early return
                        // skips the clearing branch.
                        SaveField("data", D[0], "dokument", D[1], "netto", D[2], "vat", D[3], "brutto", D[4], "opis", D[5]);
                        return;
                    }
                }
                else // upewniam się, że pole jest czyste
                {
                    // With the link cleared, amounts go back to 0 and text fields to NULL, so no
                    // values from the old invoice stay in the entry.
                    SaveField("data", NULL, "dokument", NULL, "netto", 0, "vat", 0, "brutto", 0, "opis", NULL);
                }
            }
        }
    }
}
