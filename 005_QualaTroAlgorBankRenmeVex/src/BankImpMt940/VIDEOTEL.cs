/*
 * Imports a bank statement file for bank id p and hands it to the database. It reads the firm and
 * the logged-in user's person, clears this bank's rows from ks_bank_temp, and loads the file with
 * the encoding configured in ks_import. It then calls modulf1.videotel with the period and ledger
 * parameters. Non-empty text returned by that call is shown to the user, and a failed file load
 * shows an error message instead.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Algor.BankRenmeVex.BankImpMt940
{
    public class VIDEOTEL : AlgorBase
    {
        public void A00()
        {
            base.SqlSetCommand("SELECT idfirm FROM iksys.v_firma ", 0);
            base.SqlOpenQuery(0, null);
            TFirma = base.ReadSelect(0);
            // Removes earlier temp rows for this bank id before the new file is loaded.
            base.SqlSetCommand(" DELETE FROM ks_bank_temp WHERE id_sl_bank = :p ", 0);
            SqlAddParameter("p", p);
            SqlOpenDml();
            base.SqlSetCommand(" SELECT coalesce(osoba,'') from iksys.users where user_name = :_login", 0);
            SqlAddParameter("_login", TUs[0]);
            base.SqlOpenQuery(0, null);
            TOsoba = base.ReadSelect(0);
            base.SqlSetCommand(" SELECT kodowanie FROM ks_import WHERE id_sl_bank = :p ", 0);
            this.SqlAddParameter("p", p);
            base.SqlOpenQuery(0, null);
            TK = base.ReadSelect(0);
            // An empty configured encoding falls back to 4.
            if (IsEmpty(TK[0])) kodowanie = 4; else kodowanie = TK[0];
            // The path is TBank[5] followed by TBank[8] only when TBank[5] is non-empty; otherwise
            // an empty path is passed.
            if (TBank[5] != "")
                b = BankImportTxt(TBank[5] + TBank[8], p, kodowanie);
            else b = BankImportTxt("", p, kodowanie);
            if (b)
            {
                base.ProgressStart();
                base.SqlSetCommand(" SELECT modulf1.videotel(:r::smallint, :m::smallint, :r_kal::smallint, :m_kal::smallint, :_ksiegi::smallint, :_id_sl_bank)", 0);
                SqlAddParameter("r", rok);
                SqlAddParameter("m", mc);
                SqlAddParameter("r_kal", rokKal);
                SqlAddParameter("m_kal", mcKal);
                SqlAddParameter("_ksiegi", ksiegi);
                SqlAddParameter("_id_sl_bank", p);
                base.SqlOpenQuery(0, null);
                KOM = base.ReadSelect(0);
                // A blank result shows nothing.
                if (KOM[0] != "") ShowM(KOM[0], "Import wyciagów bankowych", 0, 0);
                base.ProgressStop();
                // Returning here skips the failure message below.
                return;
            }
            ShowM("Nie wczytano pliku. Skontaktuj się z serwisem.", "Import wyciagów bankowych", 0, 2);
        }

    }
}
