/*
 * Hands invoices over to another person through the database function
 * iksys.faz_faktury_przekazanie, refreshes two grids, then emails that person a plain-text list of
 * the handed-over invoices. A00 sets TU (the recipient from field osoba) and idf (the function's
 * result), and A01 reads both, so A00 must run before A01. A00 ends by calling RunAlgor(1).
 */
namespace QualaTro.Algor.F1.ZaFunkcje
{
    using QualaTro.Algor;
    using QualaTro.Algor.Utils;
    using System.Collections.Generic;
    using System.Linq;

    public class KSUZYTN : AlgorBase
    {
        public void A00()
        {

            T = ReadFieldMaster("id","bloka_dekr","icolor","status_potw");
            TU = ReadField("osoba");
            st = GridMasterSelRow();
            // Nothing happens unless the master record has an id.
            if (!IsEmpty(T[0]))
            {
                SqlSetCommand(
@" SELECT iksys.faz_faktury_przekazanie(2::integer,:osoba::text,:_osoba::text,:_id::text)");
                // A selected grid row takes precedence over the master id as the _id argument.
                if(IsEmpty(st))
                {
                    SqlAddParameter("_id", T[0]);
                }
                else
                {
                    SqlAddParameter("_id", st);
                }
            
                SqlAddParameter("_osoba", TU[0]);
                var r = SqlOpenQuery();
                Wynik = ReadSelect();
                // The first column of the function result is treated by A01 as a comma-separated
                // list of invoice ids.
                idf = Wynik[0];
                GridRefresh("ZR02");
                GridRefresh("ZAR01OBIEG");
            
                RunAlgor(1);
            }                                      
        }

        public void A01()
        {

            s1 = @"
                    select (SELECT email FROM iksys.email WHERE id_users = (select id from iksys.users where user_name=current_user) limit 1) as  moj_email,
                            (SELECT real_name from iksys.users where user_name=current_user limit 1) as moje_nazwisko,
                           (SELECT email FROM iksys.email WHERE id_users = (select id from iksys.users where osoba=:_do) limit 1) as email_komu, 
                           (SELECT real_name from iksys.users where osoba=:_do limit 1) as nazwisko_komu
                ";
            SqlSetCommand(s1);
            SqlAddParameterT<string>("_do", TU[0]);
            var r1 = SqlOpenQuery();
            OS = ReadSelect();
            // Splits idf on commas, trims each part and matches it against ks_faz ids as text.
            // Each invoice gives one line, with the literal 'lp_fak' used when nr_dowodu is null.
            s1 = @" select enter_concat(coalesce(nr_dowodu,'lp_fak')||'   Lp. faktury='||lp_fak) from ks_faz where id::text in (select trim(v) from unnest(string_to_array(:_idf::text, ',')) as v) ";
            SqlSetCommand(s1);
            SqlAddParameter("_idf", idf);
            var r2 = SqlOpenQuery();
            fakt_idy = ReadSelect();
            // The mail is sent only when both the sender's and the recipient's addresses were
            // found.
            if (!IsEmpty(OS[0]) && !IsEmpty(OS[2]) && fakt_idy != null)
            {
            
                EmailMessage cz1 = new EmailMessage();
                cz1.Personalizations = new List<Personalization>();
                var pers1 = new Personalization();
                pers1.Tos = new List<EmailAddress>();
                pers1.Tos.Add(new EmailAddress(OS[2], OS[3]));
                pers1.Subject = "Faktury do potwierdzenia ";
                cz1.Personalizations.Add(pers1);
                s1 = @"Dzień dobry,
Przekazuję niżej wymienione faktury do potwierdzenia:
<xxx> 


Pozdrawiam,
" + OS[1];
                s1 = Replace(s1, "<xxx>", fakt_idy[0]);
                cz1.Contents = new List<Content>{new Content("text/plain", s1)};
                cz1.From = new EmailAddress("noreply@invoices.example", "Faktury do potwierdzenia");
                cz1.ReplyTo = new EmailAddress(OS[0], "Faktury do potwierdzenia");
                var headers = new Dictionary<string,string>();
                // Asks the recipient's mail client to send a read receipt to the sender.
                headers.Add("Disposition-Notification-To", OS[0]);
                cz1.Headers = headers;

                SendEmail(cz1);

            }



        }
    }

}
