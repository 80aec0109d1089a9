/*
 * Fills in an outgoing folder email: before a send, the subject becomes the project number of the
 * current master-master record, and an empty recipient becomes that project's mail contact for the
 * contact person.
 */
using System.Linq;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO00P_FOLDER : AlgorBase
    {
        public void A00()
        {
            var fc = GetFolderController();
            // The handler is attached before Open, so it is in place for sends made once the
            // folder is open.
            fc.BeforeEmailSend += Folder_BeforeEmailSend;
            fc.Open();
        }

        private void Folder_BeforeEmailSend(Utils.BeforeEmailSendArgs args)
        {
            long id;
            // Each field read yields an object array, and only its first element is used.
            var tempT = ((object[])ReadFieldMasterMaster("id"))[0];
            var tempT2 = ((object[])ReadFieldMasterMaster("id_kontr_perso"))[0];
            // A null or non-numeric id leaves both subject and email untouched.
            if (tempT != null && long.TryParse(tempT.ToString(), out id))
            {
                // Register ABC with numbers 7 and 2 gives "<year>/ABC/0007.2", because lpad pads
                // the number to four digits.
                string sql = "select rok_kal::int::text||'/'||r.rejestr||'/'||lpad(p.nr_projekt::text,4,'0')||'.'||p.nr_projekt2 as projekt FROM produkcja.projekt p join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr WHERE p.id=:_id_projekt ";
                SqlSetCommand(sql);
                SqlAddParameter("_id_projekt", id);
                args.Subject = SqlOpenFun();

                long id_kontr_perso;
                // An address the caller already set is kept, since the lookup runs only when the
                // email is empty.
                if (tempT2 != null && string.IsNullOrEmpty(args.Email) && long.TryParse(tempT2.ToString(), out id_kontr_perso))
                {
                    // upper(...) ~ 'MAIL' matches any contact kind containing MAIL in any letter
                    // case, and coalesce turns a null address into an empty string.
                    sql = " select coalesce(kk.email,'')  from kontr_perso kp  join kontr_os_kontakt kk on kk.id_kontr=kp.id_kontr   join kraty.kro_os_kontakt ok on ok.id_kontr_os_kontakt=kk.id  where kp.id=:_id_kontr_perso  and ok.id_kro_zlec=:_id_projekt and upper(ok.rodzaj_kontaktu)~'MAIL'  limit 1 ";
                    SqlSetCommand(sql);
                    SqlAddParameter("_id_projekt", id);
                    SqlAddParameter("_id_kontr_perso", id_kontr_perso);
                    args.Email = SqlOpenFun();
                }
            }
        }
    }
}
