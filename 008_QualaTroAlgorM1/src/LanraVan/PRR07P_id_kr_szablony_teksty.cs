/*
 * Copies eight text identifiers, A to H, from the kraty.kr_szablony_teksty row chosen by the
 * record's id_kr_szablony_teksty field into the record's id_kr_teksty_a…h fields. A01 keeps the
 * field's current value in OLDREC. A03 fills the texts at once on a new record. On an existing
 * record it fills them only if the field now differs from OLDREC and the user confirms.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
     public class PRR07P_id_kr_szablony_teksty : AlgorBase
     {
		public void A01() {
			// OLDREC keeps this value so A03 can tell later whether the template version changed.
			OLDREC = (object[])ReadField("id_kr_szablony_teksty");
		}
		public void A03() {
			r = IsNewRecord();
			if (r) {
				TGr = (object[])ReadField("id_kr_szablony_teksty");
				// An empty first element skips the lookup and leaves the eight text fields as they
				// are.
				if (!IsEmpty(TGr[0])) {
					s1 = ("\r\n            "+
							"\t\t\tSELECT \tid_kr_teksty_a, id_kr_teksty_b, id_kr_teksty_c, id_kr_teksty_d,\r\n            "+
							"\t\t\t\t\tid_kr_teksty_e, id_kr_teksty_f, id_kr_teksty_g, id_kr_teksty_h\r\n            "+
							"\t\t\tFROM kraty.kr_szablony_teksty\r\n            "+
							"\t\t\tWHERE id = :_wersja\r\n            \t\t"
						);
					this.SqlSetCommand(s1);
					SqlAddParameter("_wersja", @TGr[0]);
					SqlOpenQuery();
					// Only one row is read, and TS[0]..TS[7] follow the SELECT column order a
					// through h.
					TS = (object[])ReadSelect();
					SaveField("id_kr_teksty_a", @TS[0],
							"id_kr_teksty_b", @TS[1],
							"id_kr_teksty_c", @TS[2],
							"id_kr_teksty_d", @TS[3],
							"id_kr_teksty_e", @TS[4],
							"id_kr_teksty_f", @TS[5],
							"id_kr_teksty_g", @TS[6],
							"id_kr_teksty_h", @TS[7]);
				}
			} else {
				T = (object[])ReadField("id_kr_szablony_teksty");
				TO = ReadFieldOld("id_kr_szablony_teksty");
				// Compares against the value captured in A01, not against TO, so A01 must run
				// before A03 or OLDREC is unset.
				if (!Equals(@T[0], OLDREC[0])) {
					y = ShowM("Nastąpiła zmiana Wersji szablonu - zmienić opisy Punktów A - H?", "Komunikat", 4, 1);
					// The texts are overwritten only when ShowM returns 6, and any other answer
					// keeps the current A–H values.
					if (@y == 6) {
						s1 = ("\r\n            "+
								"\t\t\tSELECT \tid_kr_teksty_a, id_kr_teksty_b, id_kr_teksty_c, id_kr_teksty_d,\r\n            "+
								"\t\t\t\t\tid_kr_teksty_e, id_kr_teksty_f, id_kr_teksty_g, id_kr_teksty_h\r\n            "+
								"\t\t\tFROM kraty.kr_szablony_teksty\r\n            "+
								"\t\t\tWHERE id = :_wersja\r\n            \t\t"
							);
						this.SqlSetCommand(s1);
						SqlAddParameter("_wersja", @T[0]);
						SqlOpenQuery();
						TS = (object[])ReadSelect();
						SaveField("id_kr_teksty_a", @TS[0],
								"id_kr_teksty_b", @TS[1],
								"id_kr_teksty_c", @TS[2],
								"id_kr_teksty_d", @TS[3],
								"id_kr_teksty_e", @TS[4],
								"id_kr_teksty_f", @TS[5],
								"id_kr_teksty_g", @TS[6],
								"id_kr_teksty_h", @TS[7]);
					}
				}
			}
		}
     }
}
