/*
 * Rejects an id_kontr_perso whose linked kontr row has blokada_ksi set. A01 stores the field's
 * earlier value in T1, and A03 compares the new value with it, so A01 must run first.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR07_id_kontr_perso : AlgorBase
    {
        public void A01() //A01
        {
            T1 = (object[])ReadField2("id_kontr_perso");
        }

        public void A03() //A03
        {
            T2 = (object[])ReadField2("id_kontr_perso", "zlepr");
            // Only a changed id with zlepr equal to "K" is checked. An unchanged value skips the
            // query.
            if (!Equals(T1[0], T2[0]) && T2[1] == "K")
            {
                // The coalesce calls treat a missing kontr row as not blocked, and use nip when
                // skrot is null.
                SqlSetCommand(@" SELECT coalesce(k.blokada_ksi,false), coalesce(k.skrot,k.nip) FROM kontr_perso p LEFT JOIN kontr k ON p.id_kontr=k.id WHERE p.id=:_id");
                SqlAddParameterT<long>("_id", T2[0]);
                SqlOpenQuery();
                TR = (object[])ReadSelect();

                if (IsSelect)
                {
                    if (TR[0])
                    {
                        // Clearing the field before the message undoes the choice of the blocked
                        // entry.
                        SaveField("id_kontr_perso", NULL);
                        ShowM("Kontrahent \n" + TR[1] + "\n jest zablokowany do księgowania", "Komunikat", 0, 2);
                        return;
                    }
                }
            }
        }
    }
}
