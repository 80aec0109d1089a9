/*
 * Moves the current message to spam by finding its mailbox's 'Spam' category, calling poczta_spam
 * only when needed, then recounting mail and refreshing grid AE28.
 */
namespace QualaTro.Algor.A1.Administracja {
    public class BAE28SPAM : QualaTro.Algor.AlgorBase {
        /// <summary>
        /// Przeniesienie wiadomości do spamu
        /// </summary>
        public void A00() {
            this.il = this.RecCount();
            if (il > 0) {
                this.T1 = this.ReadField(new[] { "id_email_kat", "id", "id_email" });
                this.SqlSetCommand(" select kat.id from iksys.email_kat kat left join poczta p on p.id_email=kat.id_email where kat.nazwa~'Spam' and p.id=:id_poczta ");
                // T1 holds id_email_kat, id and id_email in order, so T1[1] is the message id.
                this.SqlAddParameterT<long>("id_poczta", T1[1]);
                this.SqlOpenQuery();
                T2 = ReadSelect(0);
                // A message already in the spam category skips poczta_spam, but the counter and
                // refresh below still run.
                if (!(T1[0] == T2[0])) {
                    s1 = " select poczta_spam( :id ) ";
                    sT = Tabl(s1); GridAction("D", "U", s1);
                }
                SqlSetCommand(" select iksys.mail_counter( :id_email ) ");
                SqlAddParameterT<long>("id_email", T1[2]);
                SqlOpenDml();
                GridRefresh("AE28");
            };
        }
    }
}
