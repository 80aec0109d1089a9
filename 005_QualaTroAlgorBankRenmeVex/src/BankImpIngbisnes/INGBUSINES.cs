/*
 * Imports a bank statement for the bank with id p: clears its rows in ks_bank_temp, reads the
 * user's osoba, loads the text file, then calls the database function modulf1.mt940. That function
 * runs only when the import returns true.
 */
using System.Linq;

namespace QualaTro.Algor.BankRenmeVex.BankImpIngbisnes
{
    public class INGBUSINES : AlgorBase
    {
        public void A00()
        {
            // Removes rows left for this bank before the new import.
            SqlSetCommand(" DELETE FROM ks_bank_temp WHERE id_sl_bank = :p ");
            SqlAddParameter("p", p);
            SqlOpenDml();

            // coalesce turns a null osoba into an empty string for the later _osoba parameter.
            SqlSetCommand(" SELECT coalesce(osoba,'') from iksys.users where user_name=:_login");
            SqlAddParameter("_login", TUs[0]);
            SqlOpenQuery();

            TOsoba = ReadSelect();

            // An empty TBank[5] gives the import an empty path instead of TBank[5] joined with
            // TBank[8].
            if (TBank[5] != "")
            {
                b = BankImportTxt(TBank[5] + TBank[8], p);
            }
            else
            {
                b = BankImportTxt("", p);
            }

            if (b)
            {
                ProgressStart();

                // The last argument is always an empty text.
                SqlSetCommand(" SELECT modulf1.mt940(:r::smallint, :m::smallint, :r_kal::smallint, :m_kal::smallint, :_ksiegi::smallint, :_id_sl_bank, :_osoba::character varying, ''::text)");
                SqlAddParameter("r", rok);
                SqlAddParameter("m", mc);
                SqlAddParameter("r_kal", rokKal);
                SqlAddParameter("m_kal", mcKal);
                SqlAddParameter("_ksiegi", ksiegi);
                SqlAddParameter("_id_sl_bank", p);
                SqlAddParameter("_osoba", TOsoba[0]);
                SqlOpenDml();

                ProgressStop();
            }
            else ShowM("Nie wczytano pliku. Skontaktuj się z serwisem.", "Import wyciagów bankowych");
        }
    }
}
