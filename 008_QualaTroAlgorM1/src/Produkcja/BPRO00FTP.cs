/*
 * Lets the user send the selected file for the current master record to a chosen contact. It lists
 * email contacts linked to that record's id, takes the user's choice, and passes the id, file and
 * address to the database function produkcja.projekt_ftp.
 */
using System.Linq;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO00FTP : AlgorBase
    {
        
        public void A00()
        {
            // Nothing is queried or sent unless a file is selected in myFile.
            if (IsEmpty(myFile))
                ShowM("Nie zaznaczono żadnego pliku.", "Komunikat", 0, 2);
            else
            {
                T = (object[])ReadFieldMaster("id");
                // Both query halves filter on the same master id. In the combo value each '-'
                // becomes '?', and UNION drops duplicate pairs.
                sel1 = " select replace(o.email::text,'-','?') as v,transport_osoba||'- Wysyłka '||o.email as k "
            + " from produkcja.projekt p"
            + " left join kontr_perso k_p on k_p.id=p.id_kontr_perso"
            + " left join kontr k on k.id=k_p.id_kontr"
            + " join kontr_os_kontakt o on o.nazwisko||' '||imie=p.transport_osoba and o.id_kontr=k.id"
            + " where o.email is not null and p.id=" + ToString(T[0])
            + " UNION"
            + " SELECT replace(o.email::text,'-','?') as v,coalesce(o.nazwisko,'')||' '||coalesce(o.imie,'')||' '||o.email "
            + " FROM kraty.kro_os_kontakt os"
            + " left join kontr_os_kontakt o on o.id=os.id_kontr_os_kontakt"
            + " WHERE o.email is not null and id_kro_zlec=" + ToString(T[0])
            + " and true ";
                email = "";
                email = MyInputBox("ComboBox", "Wybierz kontakt.", "", sel1);
                // Returns without any database call on "Cancel" or an empty choice.
                if ((email == "Cancel" || IsEmpty(email)))
                    return;
                // Undoes the earlier swap by turning code 63 '?' back into 45 '-', so "a?b"
                // becomes "a-b".
                email = ReplaceAsci((object)email, 63, 45);
                // The command is set first, then its three parameters are added, and SqlOpenDml
                // runs it.
                SqlSetCommand(" SELECT produkcja.projekt_ftp(:_id_proj::bigint,:_t_file::text,:_mail_to::text)", 0);
                SqlAddParameterT<long>("_id_proj", T[0]);
                SqlAddParameterT<string>("_t_file", myFile);
                SqlAddParameterT<string>("_mail_to", email);
                SqlOpenDml();
            }
        }
    }
}
