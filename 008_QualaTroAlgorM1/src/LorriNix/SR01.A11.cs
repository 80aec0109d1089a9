/*
 * Decides whether the current sales invoice may be deleted, reporting each reason for refusal and
 * setting result to false. It first reads the row's fields and asks whether a later-numbered
 * invoice exists in the same register, month and book, which stops deletion only when idfirm is
 * "WPK". It then reloads the invoice and checks for a printed receipt, a printout, a cash payment,
 * a block flag and a bank entry.
 */
using System.Windows.Forms;

using QualaTro.Algor;
namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01 : AlgorBase
    {
        public void A11()
        {
            // Indexes 5 to 9 feed the parameters below and index 2 is the row id used for the
            // reload.
            TGr = ReadField2("nr_paragonu", "id_ks_kasa_poz", "id", "bloka", "id_ks_bank_poz", "id_mg_rejestry", "rok_kal", "mc_kal", "nr_faktury", "ksiegi");
            SqlSetCommand(@" SELECT exists (select id FROM mg_sprzedaz  WHERE id_mg_rejestry = :id_r and rok_kal=:r and mc_kal=:m and ksiegi=:k and nr_faktury>:nr) ");
            SqlAddParameter("id_r", TGr[5]); SqlAddParameter("r", TGr[6]); SqlAddParameter("m", TGr[7]); SqlAddParameter("nr", TGr[8]); SqlAddParameter("k", TGr[9]);
            SqlOpenQuery();
            dynamic[] Tab = ReadSelect();
            if (Tab[0] && idfirm == "WPK")
            {
                ShowM("Kasować można tylko ostatnią fakturę w tym rejestrze w tym mc", "Sprzedaż");
                result = false;
                return;
            }
            // TGr is replaced here, so indexes now follow this select; coalesce turns nulls into 0
            // or false so the comparisons below hold.
            SqlSetCommand(@" select coalesce(nr_paragonu,0),coalesce(id_ks_kasa_poz,0), coalesce(id,0), coalesce(bloka,false), coalesce(id_ks_bank_poz,0),osoba_print from mg_sprzedaz WHERE id = :id_s ");
            SqlAddParameter("id_s", TGr[2]);
            SqlOpenQuery(); TGr = ReadSelect();
            // No return follows, so later checks still run and several messages may appear.
            if (TGr[0] > 0)
            {
                ShowM("Po wydrukowaniu paragonu nie można kasować!", "Sprzedaż");
                result = false;
            }
            if (!IsEmpty(TGr[5]))
            {
                // Yields true only when FAKBLOKZMIANADRUK equals 'NIE'; a missing parameter
                // becomes '' and so demands the password.
                SqlSetCommand(@" SELECT coalesce(iksys.parametry('FAKBLOKZMIANADRUK'::text) ,'')='NIE'");
                SqlOpenQuery();
                dynamic[] t = ReadSelect();
                if (t[0] == false)
                {
                    ShowM("Po wydrukowaniu nie można kasować - wymagane drugie hasło", "Sprzedaż");
                    // A correct password only passes this check; the remaining checks still run.
                    b = Haslo2();
                    if (!b)
                    {
                        result = false;
                        return;
                    }
                }
            }
            if (TGr[1] > 0)
            {
                ShowM("Po wykonaniu zapłaty do kasy nie można kasować!", "Sprzedaż");
                result = false;
            }
            if (TGr[3] == true)
            {
                ShowM("Faktura zablokowana, nie można usuwać !", "Sprzedaż");
                result = false;
            }
            if (TGr[4] > 0)
            {
                ShowM("Faktura z banku, nie można usuwać !", "Sprzedaż");
                result = false;
            }            
        }
    }
}
