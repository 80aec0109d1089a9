/*
 * Validates a record before it is accepted, inside A09, setting the inherited result flag to false
 * when a rule fails. For company "PRK" the registration number is limited to 11 characters. For
 * existing records, each of the four addition references is compared with its previous value. If a
 * previously set addition was replaced or cleared while road cards for this record still reference
 * it in any addition column, the change is refused with a message.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.DalmeLor
{
	public class PKPS09 : AlgorBase
	{
		public void A09()
		{

			if (idfirm == "PRK")
			{
				T = (object[])ReadField2("nr_rejestracyjny");
                // A value over 11 characters sets result to false but does not return, so the
                // addition checks below still run.
                if (Length(T[0]) > 11)
                {
                ShowM("Nr rejestracyjny nie może przekraczać 11 znaków. Popraw.", "SiT", 0, 3);
                result = false;
                }
			}
			s1 = "";
			r = IsNewRecord();
			// New records have no old addition values to protect, so they skip all checks.
			if (!r)
			{
				// Values come back in request order, so T[0]..T[3] are the four additions and T[4]
				// is the record id used as the road-card key.
				T = (object[])ReadField2("id_zallelor_sl_dodatki1", "id_zallelor_sl_dodatki2", "id_zallelor_sl_dodatki3", "id_zallelor_sl_dodatki4", "id");
				TOld = ReadFieldOld("id_zallelor_sl_dodatki1", "id_zallelor_sl_dodatki2", "id_zallelor_sl_dodatki3", "id_zallelor_sl_dodatki4");
				// Only a changed value whose old value was non-empty is checked: setting an empty
				// slot never triggers a query.
				if (!Equals(T[0], TOld[0]) && !IsEmpty(TOld[0]))
				{
					// The old id is matched against all four addition columns, since a road card
					// may hold it in any slot.
					s1 = " select count(1) " +
					" from zallelor_karty_drogowe" +
					"\t\t\t\twhere (id_zallelor_sl_dodatki1=:id_dod" +
					"\t\t\t\t\tor id_zallelor_sl_dodatki2=:id_dod" +
					"\t\t\t\t\tor id_zallelor_sl_dodatki3=:id_dod" +
					"\t\t\t\t\tor id_zallelor_sl_dodatki4=:id_dod) and id_zallelor_slurz=:id ";
					SqlSetCommand(s1);
					SqlAddParameter("id_dod", TOld[0]);
					SqlAddParameter("id", T[4]);
					SqlOpenQuery();
					dynamic[] dr = ReadSelect();
					// The first column of the single row is the count. For example, if dodatki1
					// changed from 15 to 20 and two road cards of this record still hold 15, the
					// count is 2 and the change is refused.
					if (dr[0] > 0)
					{
						ShowM("Dodatek został już użyty w raportach. \n Nie można go zamienić, usunąć", "Komunikat", 0, 3);
						result = false;
						// Returning here stops at the first blocked slot, so only one message
						// appears.
						return;
					}
				}
				// The same check for the second addition slot, using its old value.
				if (!Equals(T[1], TOld[1]) && !IsEmpty(TOld[1]))
				{
                    s1 = " select count(1) " +
                                "from zallelor_karty_drogowe" +
                                "\t\t\t\twhere (id_zallelor_sl_dodatki1=:id_dod" +
                                "\t\t\t\t\tor id_zallelor_sl_dodatki2=:id_dod" +
                                "\t\t\t\t\tor id_zallelor_sl_dodatki3=:id_dod" +
                                "\t\t\t\t\tor id_zallelor_sl_dodatki4=:id_dod) and id_zallelor_slurz=:id ";
                    SqlSetCommand(s1);
                    SqlAddParameter("id_dod", TOld[1]);
                    SqlAddParameter("id", T[4]);
                    SqlOpenQuery();
                    dynamic[] dr = ReadSelect();
                    if (dr[0] > 0)
                    {
                        ShowM("Dodatek został już użyty w raportach.\n Nie można go zamienić, usunąć", "Komunikat", 0, 3);
                        result = false;
                        return;
                    }
				}
				// The same check for the third addition slot.
				if (!Equals(T[2], TOld[2]) && !IsEmpty(TOld[2]))
				{

                    s1 = " select count(1) " +
                                "from zallelor_karty_drogowe" +
                                "\t\t\t\twhere (id_zallelor_sl_dodatki1=:id_dod" +
                                "\t\t\t\t\tor id_zallelor_sl_dodatki2=:id_dod" +
                                "\t\t\t\t\tor id_zallelor_sl_dodatki3=:id_dod" +
                                "\t\t\t\t\tor id_zallelor_sl_dodatki4=:id_dod) and id_zallelor_slurz=:id ";
                    SqlSetCommand(s1);
                    SqlAddParameter("id_dod", TOld[2]);
                    SqlAddParameter("id", T[4]);
                    SqlOpenQuery();
                    dynamic[] dr = ReadSelect();
                    if (dr[0] > 0)
                    {
                        ShowM("Dodatek został już użyty w raportach.\n Nie można go zamienić, usunąć", "Komunikat", 0, 3);
                        result = false;
                        return;
                    }
				}
				// The same check for the fourth slot. It has no return, because it is the last
				// step of the method.
				if (!Equals(T[3], TOld[3]) && !IsEmpty(TOld[3]))
				{

                    s1 = " select count(1) " +
                                "from zallelor_karty_drogowe" +
                                "\t\t\t\twhere (id_zallelor_sl_dodatki1=:id_dod" +
                                "\t\t\t\t\tor id_zallelor_sl_dodatki2=:id_dod" +
                                "\t\t\t\t\tor id_zallelor_sl_dodatki3=:id_dod" +
                                "\t\t\t\t\tor id_zallelor_sl_dodatki4=:id_dod) and id_zallelor_slurz=:id ";
                    SqlSetCommand(s1);
                    SqlAddParameter("id_dod", TOld[3]);
                    SqlAddParameter("id", T[4]);
                    SqlOpenQuery();
                    dynamic[] dr = ReadSelect();
                    if (dr[0] > 0)
                    {
                        ShowM("Dodatek został już użyty w raportach. Nie można go zamienić, usunąć", "Komunikat", 0, 3);
                        result = false;
                    }
				}
			}
		}
	}
}
