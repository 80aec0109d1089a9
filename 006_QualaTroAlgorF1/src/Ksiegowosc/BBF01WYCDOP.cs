// 2017.09.15 - nowa rutyna dopisywania rach. banko. do tabeli kontr
// 2018.02.15 - sprawdza dodatkowo NIP
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.Ksiegowosc
{
    /// <summary>
    /// Reads a contact-person id and a bank account number from the current form and refuses, with
    /// a message, when either is empty. Otherwise, for a 26-character account, it looks up the
    /// contractor linked to that person and passes both values to the database function
    /// dopisz_rach_bank. The two queries run in that order because the second needs the first's
    /// result.
    /// </summary>
    public class BBF01WYCDOP : AlgorBase
    {//======================================================================
        public void A00()
        {//======================================================================
            // ReadField returns the values in the order named: T[0] is the person id and T[1] is
            // the account.
            T = (object[])ReadField("id_kontr_perso", "nr_rach_b");

            // Each empty case shows its message and returns before any query runs.
            if((IsEmpty(T[0]))&&(IsEmpty(T[1])))
            {//--------------------
                ShowM("Nie uzupełnione pole NIP oraz brak rachunku bankowego - dopisanie niemożliwe", "Komunikat", 0, 2);
                return;
            }//----------------
            if(IsEmpty(T[1]))
            {//--------------------
                ShowM("Brak rachunku bankowego - dopisanie niemożliwe", "Komunikat", 0, 2);
                return;
            }//----------------

            if(IsEmpty(T[0]))
            {//--------------------
                ShowM("Nie uzupełnione pole NIP - dopisanie niemożliwe", "Komunikat", 0, 2);
                return;
            }//----------------

            if(IsEmpty(T[1]))
            {//--------------------
                ShowM("Brak rachunku bankowego - dopisanie niemożliwe", "Komunikat", 0, 2);
                return;
            }//----------------

            // An account whose length is not 26, say 28 characters, ends silently with no message
            // and no database call.
            if((!IsEmpty(T[0]))&&(!IsEmpty(T[1]))&&(Length(T[1])==26))
            {//--------------------
                //------ sprawdzenie w bazie
                SqlSetCommand(" SELECT id_kontr FROM kontr_perso where id = :_id_kontr_perso ");
                SqlAddParameterT<long>("_id_kontr_perso", T[0]);
                SqlOpenQuery();
                // Kontr[0] is the id_kontr column of the row read, used as the contractor id
                // below.
                Kontr = (object[])ReadSelect();

                SqlSetCommand(" SELECT public.dopisz_rach_bank( :_id_kontr::bigint, :_rach_bank::text ) ");
                SqlAddParameterT<long>("_id_kontr", Kontr[0]);
                SqlAddParameterT<string>("_rach_bank", T[1]);
                SqlOpenQuery();
            }//----------------

        }//======================================================================
    }
}
