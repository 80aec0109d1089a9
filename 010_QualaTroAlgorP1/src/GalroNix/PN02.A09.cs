/*
 * Decides whether an edit handled by A09 may proceed, and sets result to false to refuse it. For
 * idfirm WPK, a changed d_wyplaty whose earlier value lies before today needs a second password
 * via Haslo2. A changed storno is refused while pl_listy_spec rows point at the record's id.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN02 : AlgorBase
    {
        public void A09()
        {
            DO = ReadFieldOld("d_wyplaty", "id");
            DN = ReadField("d_wyplaty", "id");
            // The IsEmpty guard skips the check when the earlier date was blank, so entering a
            // date for the first time never asks for Haslo2.
            if (idfirm == "WPK" && !IsEmpty(DO[0]) && !Equals(DO[0], DN[0]))
            {
                // coalesce turns a null comparison into false, so T6[0] is a boolean.
                SqlSetCommand(" select coalesce(:_data<now()::date,false) ");
                SqlAddParameterT<DateTime>("_data", DO[0]);
                SqlOpenQuery();
                T6 = ReadSelect();
                if (T6[0])
                {
                    ShowM("Data wypłaty jest  archiwalna - konieczne jest drugie hasło żeby zmienić datę wypłaty", "Płace",0,2);
                    b = Haslo2();
                    // Any Haslo2 outcome other than true rejects the edit.
                    if (b != true)
                    {
                        result = false;
                        return;
                    }
                }
            }
            T1 = ReadFieldOld("storno");
            T2 = ReadField("storno", "id");
            if (!Equals(T1[0], T2[0]))
            {
                SqlSetCommand(" SELECT id FROM pl_listy_spec WHERE id_pl_listy=:id ");
                // T2[1] is the id, read together with storno as the second name passed to
                // ReadField.
                SqlAddParameter("id", T2[1]);
                SqlOpenQuery();
                R = ReadSelect();
                if (IsSelect)
                {
                    ShowM("Wykasuj najpierw pozycje z listy korygującej", "Płace",0,2);
                    result = false;
                    return;
                }
            }
        }
    }
}
