/*
 * Fills in the subject and, when it is blank, the recipient address of an email sent from the
 * folder view, using the project and contact-person ids read from the master record. A00 attaches
 * the handler before opening the folder. The handler reads both ids, sets the subject to the
 * formatted project number, then looks up a mail contact tied to that person and project.
 */
using QualaTro.Algor.Utils;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MR01WYS_FOLDER : AlgorBase
    {
        public void A00()
        {
            IFolderController folderController = GetFolderController();

            folderController.BeforeEmailSend += Folder_BeforeEmailSend;
            folderController.Open();
        }

        void Folder_BeforeEmailSend(BeforeEmailSendArgs args)
        {
            long id_projekt = 0;
            dynamic v001 = ((object[])ReadFieldMaster(new string[] { "id_projekt" }))[0];

            dynamic id_kontr_perso = ((object[])ReadFieldMaster(new string[] { "id_kontr_perso" }))[0];

            // A null or non-numeric project id leaves both the subject and the address untouched.
            if (v001 != null && long.TryParse(v001.ToString(), out id_projekt))
            {
                // The project number is zero-padded to four digits, so 42 becomes 0042.
                var sql = "select rok_kal::int::text||'/'||r.rejestr||'/'||lpad(p.nr_projekt::text,4,'0')||'.'||p.nr_projekt2 as projekt FROM produkcja.projekt p join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr WHERE p.id=:_id_projekt ";
                SqlSetCommand(sql);
                SqlAddParameter<long>("_id_projekt", id_projekt);
                args.Subject = SqlOpenFun();

                // An address that is already filled in is kept, and only an empty one is looked
                // up.
                if (id_kontr_perso != null && string.IsNullOrEmpty(args.Email))
                {
                    long id_kontr_perso1;
                    if (long.TryParse(id_kontr_perso.ToString(), out id_kontr_perso1))
                    {
                        sql = " select coalesce(kk.email,'')  from kontr_perso kp  join kontr_os_kontakt kk on kk.id_kontr=kp.id_kontr   join kraty.kro_os_kontakt ok on ok.id_kontr_os_kontakt=kk.id  where kp.id=:_id_kontr_perso  and ok.id_kro_zlec=:_id_projekt and upper(ok.rodzaj_kontaktu)~'MAIL'  limit 1 ";
                        SqlSetCommand(sql);
                        SqlAddParameter<long>("_id_projekt", id_projekt);
                        SqlAddParameter<long>("_id_kontr_perso", id_kontr_perso1);
                        args.Email = SqlOpenFun();
                    }
                }
            }
        }
    }
}
