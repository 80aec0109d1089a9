/*
 * Hands the current invoice, or the selected invoices, over to another person and then emails that
 * person about it. A00 reads the master row, the selected row ids and the person field. It then
 * calls a database function and stops with a message when that function returns "0". Otherwise it
 * stores the result in idyfak, refreshes the grids and runs A01. A01 reads idyfak and TU as A00
 * left them, so it relies on A00 having run first. It looks up both parties' emails and names,
 * lists the invoices and sends a plain-text mail.
 */
namespace QualaTro.Algor.F1.ZaFunkcje
{
    using System.Collections.Generic;
    using QualaTro.Algor.Utils;


    public class KSUZYTP : AlgorBase
    {


        /// <summary>
        /// Holds the handover function's result for A01, which places it inside an SQL IN list.
        /// </summary>
        object idyfak;

        public void A00()
        {

            // Holds the selected row ids; when it is non-empty, it takes precedence over the
            // master id below.
            st = GridMasterSelRow();
            T = ReadFieldMaster("id", "bloka_dekr", "icolor", "status_potw");
            TU= ReadField("osoba");

            // Without a master id there is nothing to hand over.
            if (IsEmpty(T[0]))
                return;
            // An empty icolor is set to 0 before the comparison below.
            if (IsEmpty(T[2]))
                T[2] = 0;
            b = (Coalesce(T[1], false) == true && T[2] != 3) ? 1 : 0;
            SqlSetCommand(" SELECT iksys.faz_faktury_przekazanie(1::integer,:osoba::text,:_osoba::text,:_id::text)");
            // With rows "12,15" selected, "12,15" is passed whole as _id; otherwise the single
            // master id is passed.
            if (IsEmpty(st))
                SqlAddParameter("_id", T[0]);
            else
                SqlAddParameter("_id", st);
            SqlAddParameter("_osoba", TU[0]);
            SqlOpenQuery(0);
            Wynik = ReadSelect(0);
            if (Wynik[0] == "0")
            {
                ShowM("Nie masz uprawnień do przesyłania faktur", "Faktury zakupowe");
                return;
            }
            idyfak = Wynik[0];
            // Refreshes each touched ZR01 row, e.g. "12,15" refreshes rows 12 and 15.
            if (IsEmpty(st))
                GridRefresh("ZR01", T[0]);
            else
            {
                c = ",";
                TI= SplitToTabl(st,c);
                foreach (var i in TI)
                {
                    GridRefresh("ZR01", ToInt(i));

                }
            }
            GridRefresh("ZAR01OBIEG");
            RunAlgor(1);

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
            SqlAddParameterT<string>("_do",TU[0]);
            SqlOpenQuery(0);
            // OS holds, in order, the sender's email and name and then the recipient's email and
            // name.
            OS = ReadSelect(0);
            // Builds the invoice list from each invoice's document number, or the literal 'lp_fak'
            // when it is null, followed by its lp_fak.
            s1 = @" select enter_concat(coalesce(nr_dowodu,'lp_fak')||'   Lp. faktury='||lp_fak) from ks_faz where id in (" + idyfak + ") ";
            SqlSetCommand(s1);
            SqlOpenQuery(0);
            fakt_idy = ReadSelect(0);
            // Mail goes out only when both the sender's and the recipient's emails were found.
            if (!IsEmpty(OS[0]) && !IsEmpty(OS[2]) && fakt_idy != null)
            {


                EmailMessage wiad = new EmailMessage();
                wiad.Personalizations = new List<Personalization> { new Personalization{ Tos = new List<EmailAddress> { new EmailAddress(OS[2],OS[3]) },
                    Subject = "Faktury do potwierdzenia " } };

                s1 = @"Dzień dobry,
Przekazuję niżej wymienione faktury do potwierdzenia:
<xxx> 


Pozdrawiam,
" + OS[1];



                s1 = Replace(s1, @"<xxx>", fakt_idy[0]); 
                wiad.Contents = new List<Content> { new Content("text/plain", s1) };

                wiad.From = new EmailAddress("faktury@invoices.example", "Faktury do potwierdzenia");
                // Replies and read receipts go back to the sender's own address.
                wiad.ReplyTo = new EmailAddress(OS[0], "Faktury do potwierdzenia");
                wiad.Headers = new Dictionary<string, string> {
                { "Disposition-Notification-To", OS[0] }
                };
                SendEmail(wiad);
            }

        }

    }
}
