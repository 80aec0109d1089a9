/*
 * Blocks choosing a person whose linked contractor is locked for posting. A01 stores the field's
 * earlier value in T1, and A03 compares the new value against it and clears the field if the
 * contractor is locked.
 */
namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR01_id_kontr_perso : AlgorBase
    {
        public void A01()
        {
            T1 = ReadField2("id_kontr_perso");
        }

        public void A03()
        {
            T2 = ReadField2("id_kontr_perso", "zlepr");

            // The check only runs when the id has changed since A01 and zlepr is "K".
            if (!Equals(T1[0], T2[0]) && T2[1] == "K")
            {
                // coalesce makes a person with no contractor read as not blocked, and the label
                // falls back to nip when skrot is null.
                SqlSetCommand(
                    " SELECT coalesce(k.blokada_ksi,false),coalesce(k.skrot,k.nip) from kontr_perso p left join kontr k on p.id_kontr=k.id where p.id=:_id",
                    0);
                SqlAddParameterT<long>("_id", T2[0]);
                SqlOpenQuery(0);
                TR = ReadSelect(0);

                if (IsSelect)
                {
                    if (TR[0])
                    {
                        // The field is cleared before the message is shown.
                        SaveField("id_kontr_perso", NULL);
                        ShowM("Kontrahent \n" + TR[1] + "\n jest zablokowany do księgowania", "Komunikat", 0, 2);
                    }
                }
            }
        }

        public OR01_id_kontr_perso()
        {
        }
    }
}
