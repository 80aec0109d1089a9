/*
 * Blocks edits to locked data: each method reads fields, shows a "locked" message and sets result
 * to false when a lock applies. A00 checks the record's own lock flag, A01 checks the linked
 * object's lock and the record's etap, A02 checks the master's object plus the current etap, and
 * A03 checks only the master's object.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class BLOKOBIEKT : AlgorBase
	{
	
		public void A00()
		{
			BLOK = ReadField(new string[]{"blokada"});
			dynamic BLOKold = ReadFieldOld(new string[]{"blokada"});
			// Returns early when the flag differs from its previous value, so only an already
			// locked record is blocked while switching the lock itself goes through.
			if(!Equals(BLOK[0], BLOKold[0])) return;
			if(BLOK[0]) {
				ShowM("Obiekt zablokowany", "Komunikat", 0, 2);
				result = false;
				}
		}
		
		public void A01()
		{
			OB = ReadField(new string[]{"id_sl_obiekt", "etap"});
			// sprawdź blokadę obiektu
			if (!IsEmpty(OB[0])) {
				// coalesce makes a null flag count as unlocked, and with no matching row IsSelect
				// is false and nothing is blocked.
				SqlSetCommand("select coalesce(blokada,false) from sl_obiekt where id=:id");
				SqlAddParameter("id", OB[0]);
				SqlOpenQuery();
				BLOK = ReadSelect();
				if(IsSelect) {
					if(BLOK[0]) {
						ShowM("Obiekt zablokowany", "Komunikat", 0, 2);
						result = false;
						}
					}
				}
			
			
			// sprawdź blokadę rekordu
			if (!IsEmpty(OB[1])) {
				// An etap of 0 marks the record itself as locked, checked apart from the object
				// lock, so both messages can appear.
				if(OB[1] == 0) {
					ShowM("Rekord zablokowany", "Komunikat", 0, 2);
					result = false;
					}
				}
		}
		
		public void A02()
		{
			// The object id comes from the master record, while etap below still comes from the
			// current record.
			OB = ReadFieldMaster(new string[]{"id_sl_obiekt"});
			// szukaj blokady obiektu u rodzica
			if (!IsEmpty(OB[0])) {
				SqlSetCommand("select coalesce(blokada,false) from sl_obiekt where id=:id");
				SqlAddParameter("id", OB[0]);
				SqlOpenQuery();
				BLOK = ReadSelect();
				if(IsSelect) {
					if(BLOK[0]) {
						ShowM("Obiekt zablokowany", "Komunikat", 0, 2);
						result = false;
						}
					}
				}
			
			// sprawdź blokadę rekordu
			dynamic[] ETAP = ReadField(new string[]{"etap"});
			if(!IsEmpty(ETAP[0])) {
				if(ETAP[0] == 0) {
					ShowM("Rekord zablokowany", "Komunikat", 0, 2);
					result = false;
					}
				}

		}
		
		public void A03()
		{
			OB = ReadFieldMaster(new string[]{"id_sl_obiekt"});
			// sprawdź blokadę obiektu u rodzica
			if (!IsEmpty(OB[0])) {
				SqlSetCommand("select coalesce(blokada,false) from sl_obiekt where id=:id");
				SqlAddParameter("id", OB[0]);
				SqlOpenQuery();
				BLOK = ReadSelect();
				if(IsSelect) {
					if(BLOK[0]) {
						ShowM("Obiekt zablokowany", "Komunikat", 0, 2);
						result = false;
						}
					}
				}
		}
	}
}
