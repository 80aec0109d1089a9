/*
 * Lets the user pick another folder of the same id_email and moves mail there with an UPDATE sent
 * through GridAction, then calls iksys.mail_counter for that id_email and refreshes grid AE28.
 */
using System;
using QualaTro.Algor;


namespace QualaTro.Algor.A1.Administracja
{
    public class BAE28PRZ : AlgorBase
    {   

        public void  A00()
        {
            // Nothing is done when RecCount returns zero.
            il = RecCount();
            if (il > 0)
            {
                T = ReadField("id_email", "id_email_kat");

                // Only folders of the same id_email are listed, leaving out the current folder
                // T[1].
                sel_com = " SELECT id as v, nazwa as k FROM iksys.email_kat WHERE id_email = " + T[0] + " and id<>" + T[1] + " order by sort";


                dynamic sel = MyInputBox("ComboBox", "Wybierz katalog do którego chcesz przenieść zaznaczoną pocztę", "",       sel_com);

                // A cancel or an empty choice stops here, before any update runs.
                if ((sel == "Cancel") || (IsEmpty(sel)))
                {
                    ShowM("Przeniesienie anulowane", "Poczta", 0, 0);
                    return;
                }


                long idKat = Convert.ToInt64(sel);

                // Only idKat is concatenated; :id is left as a placeholder in the statement passed
                // to GridAction.
                s1 = "  UPDATE poczta SET id_email_kat = " + idKat + " WHERE id = :id ";

                sT = Tabl(s1);
                GridAction("D", "U", s1);
                // Runs after the folder update, with T[0] bound to :id_email.
                SqlSetCommand(" select iksys.mail_counter( :id_email ) ", 0);
                SqlAddParameterT<long>("id_email", T[0]);

                SqlOpenDml();

                GridRefresh("AE28");
            }
        }
    }
}
