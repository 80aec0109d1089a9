/*
 * Hooks a folder window so that users can hand the checked files to another algorithm, and so that
 * outgoing emails get the project number as their subject and, when it is missing, a contact
 * address. A00 must run first, because it stores the controller in the field that every handler
 * reads. Each query is built by calling SqlSetCommand, then SqlAddParameter, then SqlOpenFun.
 */
using QualaTro.Algor.Utils;
using System;
using System.Linq;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO00_FOLDER : AlgorBase
    {
        IFolderController folder;
        public void A00()
        {
            folder = GetFolderController();
            folder.BeforeEmailSend += Folder_BeforeEmailSend;
            folder.Initialized += Folder_Initialized;
            folder.Open();
        }

        private void Folder_Initialized()
        {
            folder.AddSeparator();
            folder.AddButton("Udostępnij pliki", "konto2", ShareFiles_Click);
        }

        private void ShareFiles_Click(object sender, EventArgs e)
        {
            // Each path gets a trailing semicolon, so a.pdf and b.pdf give "a.pdf;b.pdf;". With no
            // checked files the result is an empty string.
            myFile = string.Join("", folder.CheckedFiles.Select(x => x + ";"));
            RunAlgor("BPRO00FTP");
        }

        private void Folder_BeforeEmailSend(BeforeEmailSendArgs args)
        {
            long id;
            // The code reads element 0 of each master-field value, and the cast throws if that
            // value is not an object array.
            var v1 = ((object[])ReadFieldMaster("id"))[0];
            var v2 = ((object[])ReadFieldMaster("id_kontr_perso"))[0];

            if (v1 != null && long.TryParse(v1.ToString(), out id))
            {
                // The subject joins the values as year/register/number.second number, with the
                // number padded to four digits. For example, year 5, register X, number 42 and
                // second number 1 give "5/X/0042.1".
                var query = "select rok_kal::int::text||'/'||r.rejestr||'/'||lpad(p.nr_projekt::text,4,'0')||'.'||p.nr_projekt2 as projekt FROM produkcja.projekt p join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr WHERE p.id=:_id_projekt ";
                SqlSetCommand(query);
                SqlAddParameter("_id_projekt", id);
                args.Subject = SqlOpenFun();

                // The address is looked up only when the email has none, so an address that is
                // already set is kept.
                if (v2 != null && string.IsNullOrEmpty(args.Email) && long.TryParse(v2.ToString(), out var id_kontr_perso))
                {
                    // The query takes one contact whose kind contains MAIL in any case. A null
                    // address comes back as an empty string.
                    query = @" select coalesce(kk.email,'')  from kontr_perso kp  join kontr_os_kontakt kk on kk.id_kontr=kp.id_kontr   join kraty.kro_os_kontakt ok on ok.id_kontr_os_kontakt=kk.id  where kp.id=:_id_kontr_perso  and ok.id_kro_zlec=:_id_projekt and upper(ok.rodzaj_kontaktu)~'MAIL'  limit 1 ";
                    SqlSetCommand(query);
                    SqlAddParameter("_id_projekt", id);
                    SqlAddParameter("_id_kontr_perso", id_kontr_perso);
                    args.Email = SqlOpenFun();
                }
            }
        }
    }
}
