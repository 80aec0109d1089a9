/*
 * Guards editing and deleting a subanalytics entry once it is used in an archived month. Both
 * methods pass the master row's id, year and ledger plus the entry's id to modulf1.is_sl_subanal,
 * and look up whether the current user is a service user. Service users are asked to confirm, and
 * anything other than 6 refuses. Other users are refused with a message. Refusal sets result to
 * false.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class KA02A : AlgorBase
	{
		public void A09()
		{
			r = IsNewRecord();
			TM = ReadFieldMaster("id", "rok", "ksiegi");
			T = ReadField("id", "kods");
			TOld = ReadFieldOld("kods");
			// The new kods is compared with the old value, so a change can be detected.
			a = Equals(T[1], TOld[0]);
			// New records and unchanged codes skip both queries and leave result untouched.
			if (!r && !a)
			{
				SqlSetCommand(" select coalesce(is_service,false) from iksys.users where osoba=:osoba ");
				SqlOpenQuery();
				OS = ReadSelect(0);
				SqlSetCommand("select modulf1.is_sl_subanal(:_id_sl_anal::bigint,:_id_sl_subanal::bigint, :_rok::smallint, :_ksiegi::smallint)");
				SqlAddParameter("_id_sl_anal", TM[0]);
				SqlAddParameter("_id_sl_subanal", T[0]);
				SqlAddParameter("_rok", TM[1]);
				SqlAddParameter("_ksiegi", TM[2]);
				SqlOpenQuery();
				AN = ReadSelect(0);

				if (OS[0])
				{
					if (AN[0])
					{
						k = ShowM("Subanalityka wykorzystana w mc archiwalnym, poprawić ?", "Komunikat", 4);
						// Any answer but 6 refuses the edit.
						if (!(k == 6))
							result = false;
					}
				}
				else if (AN[0])
				{
					ShowM("Subanalityka wykorzystana w mc archiwalnym.\n Poprawianie zabronione.", "Komunikat", 0, 2);
					result = false;
				}
			}
		}

		/// <summary>
		/// Unlike A09, this runs the check on every call, with no change test.
		/// </summary>
		public void A11()
		{
			TM = ReadFieldMaster("id", "rok", "ksiegi");
			T = ReadField("id", "rok", "ksiegi");
			SqlSetCommand(" select coalesce(is_service,false) from iksys.users where osoba=:osoba ");
			SqlOpenQuery();
			OS = ReadSelect(0);
			SqlSetCommand("select modulf1.is_sl_subanal(:_id_sl_anal::bigint,:_id_sl_subanal::bigint, :_rok::smallint, :_ksiegi::smallint)");
			SqlAddParameter("_id_sl_anal", TM[0]);
			SqlAddParameter("_id_sl_subanal", T[0]);
			SqlAddParameter("_rok", TM[1]);
			SqlAddParameter("_ksiegi", TM[2]);
			SqlOpenQuery();
			AN = ReadSelect(0);
			if (OS[0])
			{
				if (AN[0])
				{
					k = ShowM("Subanalityka wykorzystana w mc archiwalnym, kasować ?", "Komunikat", 4);
					// Any answer but 6 refuses the deletion.
					if (!(k == 6))
						result = false;
				}
			}
			else if (AN[0])
			{
				ShowM("Subanalityka wykorzystana w mc archiwalnym.\n Kasowanie zabronione.", "Komunikat", 0, 2);
				result = false;
			}
		}
	}
}
