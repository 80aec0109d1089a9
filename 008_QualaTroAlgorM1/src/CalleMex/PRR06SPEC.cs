/*
 * Rejects adding, editing or deleting a line with a Polish message and a false result when the
 * master record's status is 1 or 2. A01 and A33 only refresh counters through A03. Editing is also
 * refused once pallet rows reference the record's id.
 */
#define M1


using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR06SPEC : AlgorBase 
    {

        public void A01()
        {
            A03();
        }
       
        public void A03()
        { 
            RefreshCounters();
        }

        public void A04()
        { 
            ST = ReadFieldMaster2("status");
            // Only statuses 1 and 2 set result to false; any other status leaves result as it was.
            if (ST[0] == 1) { 
                ShowM("Pozycja już wysyłana do cynkowania - nie można dodawać", "Kraty"); 
                result = false;
            }
            if (ST[0] == 2) { 
                ShowM("Pozycja powrócia z cynkowania - nie można dodawać", "Kraty"); 
                result = false;
            }
        }
       
        public void A06()
        { 
            ST = ReadFieldMaster2("status");
            if (ST[0] == 1) { 
                ShowM("Pozycja już wysyłana do cynkowania - nie można poprawiać", "Kraty"); 
                result = false;
            }
            if (ST[0] == 2) { 
                ShowM("Pozycja powróciła z cynkowania - nie można poprawiać", "Kraty"); 
                result = false;
                // Status 2 returns before the pallet query, while status 1 still runs it.
                return;
            }
            T = ReadField("id");
            // Returns one boolean that is true when any pallet row points at the current record's
            // id, passed in through _id.
            SqlSetCommand( " SELECT exists( SELECT id FROM kraty.wysylki_palety_spec WHERE id_kr_wysylki_kontr = :_id ) ");
            SqlAddParameter( "_id", T[0]);
            SqlOpenQuery();
            TN = ReadSelect();
            // Refuses the edit even when the status check passed.
            if (TN[0]) { 
                ShowM("Nie można poprawiać gdy są już przypięte palety", "Komunikat");
                result = false;
            }
        }

        public void A11()
        { 
            ST = ReadFieldMaster2("status");
            if (ST[0] == 1) { 
                ShowM("Pozycja już wysłana do cynkowania - nie można kasować", "Kraty"); 
                result = false;
            }
            if (ST[0] == 2) { 
                ShowM("Pozycja powróciła z cynkowania - nie można kasować", "Kraty"); 
                result = false;
            }
        }

        public void A33()
        {
            // Reuses A03, so this hook refreshes counters the same way A01 does.
            A03();
        }

    }
}
