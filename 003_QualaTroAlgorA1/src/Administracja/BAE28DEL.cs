/*
 * Deletes or updates the selected mail record, then recomputes the mail counter and refreshes grid
 * AE28. It first finds the record's 'Usunięte' category: a record already in that category goes
 * through poczta_kosz_delete, and any other goes through poczta_kosz_update.
 */
using System.Linq;
using System.Web.SessionState;

using QualaTro.Algor;


using System.Web.UI;


namespace QualaTro.Algor.A1.Administracja {
    public class BAE28DEL : AlgorBase {

        public void A00() {

            il = RecCount();
            if (il > 0) {
                // T1 holds id_email_kat, id and id_email in that order, so index 1 is the poczta
                // id and index 2 is the id_email.
                T1 = ReadField("id_email_kat","id","id_email");
                select = " select kat.id from iksys.email_kat kat left join poczta p on p.id_email=kat.id_email where kat.nazwa~'Usunięte' and p.id=:id_poczta ";
                SqlSetCommand(select);
                SqlAddParameterT<long>("id_poczta", T1[1]);
                SqlOpenQuery();
                T2 = ReadSelect();

                s1 = "";

                // This compares the record's category with the 'Usunięte' category found for it.
                if (T1[0] == T2[0]) {
                     s1 = " select poczta_kosz_delete( :id ) ";
                     Tabl(s1);
                     GridAction("D","D", s1);
                     }
                else {
                     s1 = " select poczta_kosz_update( :id ) ";
                     Tabl(s1);
                     GridAction("D","U", s1);
                     }

                // This runs after either branch, keyed by T1[2].
                select = " select iksys.mail_counter( :id_email )";
                SqlSetCommand(select);
                SqlAddParameterT<long>("id_email", T1[2]);
                SqlOpenDml();
            GridRefresh("AE28");
            }
          }

        }
}
