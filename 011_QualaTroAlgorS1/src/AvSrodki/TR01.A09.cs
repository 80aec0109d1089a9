/*
 * Warns when either of two amortization rates equals 100 but its mode is empty or has a code other
 * than J, and, for firm WPK, asks for a second password when an existing inventory number changes.
 */
namespace QualaTro.Algor.S1.AvSrodki
{
	using System.Collections.Concurrent;
	using System.Windows.Forms;
	using QualaTro.Algor;

	/// <summary>
	/// TR01 +Parametry amortyzacji.
	/// </summary>
	public partial class TR01 : AlgorBase
	{
		public void A09()
		{
			EnterTabPage("Parametry amortyzacji");
			fl = false;
			// Indices 0 and 1 hold one rate and mode pair, and 2 and 3 the other; both pairs get
			// the same check.
			TJ = (object[])ReadField(new string[] { "b_staww", "b_id_st_trybodp", "p_staww", "p_id_st_trybodp" });
			if (TJ[0] == 100) {
				if (!IsEmpty(TJ[1])) {
					SqlSetCommand(" SELECT coalesce(kods,'') FROM st_trybodp WHERE id=:_id::int8", 0);
					SqlAddParameterT<long>("_id", TJ[1]);
					SqlOpenQuery(0, null);
					KJ = (object[])ReadSelect(0);
					if (KJ[0] != "J") {
						fl = true;
					}
				} else {
					fl = true;
				}
			}
			if (TJ[2] == 100) {
				if (!IsEmpty(TJ[3])) {
					SqlSetCommand(" SELECT coalesce(kods,'') FROM st_trybodp WHERE id=:_id::int8", 0);
					SqlAddParameterT<long>("_id", TJ[3]);
					SqlOpenQuery(0, null);
					KJ = (object[])ReadSelect(0);
					if (KJ[0] != "J") {
						fl = true;
					}
				} else {
					fl = true;
				}
			}
			// The warning does not touch result.
			if (fl)
				ShowM("UWAGA!!! Dla stawki 100% powinien być wybrany 'Jednorazowy' tryb dokonywania odpisów", "Komunikat", 0, 2);
			if (idfirm == "WPK") {
				T1 = (object[])ReadField(new string[] { "nrinw" });
				T2 = ReadFieldOld(new string[] { "nrinw" });
				// An empty old number needs no password, and popraw_numer skips the prompt after
				// one success.
				if (popraw_numer == false && !IsEmpty(T2[0]) && !Equals(T1[0], T2[0])) {
					ShowM("Zmiana numeru inwentarzowego wymaga drugiego hasła", "Komunikat", 0, 2);
					b = Haslo2();
					if (b) {
						popraw_numer = true;
					} else {
						// A failed second password sets result to false.
						result = false;
					}
				}
			}
		}
	}
}
