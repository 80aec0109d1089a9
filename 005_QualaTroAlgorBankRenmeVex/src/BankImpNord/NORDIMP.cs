
// ReSharper disable once CheckNamespace
namespace QualaTro.Algor.BankRenmeVex.BankImpNord {
	/// <summary>
	/// Imports bank statements for the bank id p: the company id picks the import call, then the
	/// database function modulf1.mt940 runs on the result.
	/// </summary>
	public class NORDIMP : AlgorBase {

		/// <summary>
		/// Nothing is returned; the work is done through SQL calls and messages. Rows in
		/// ks_bank_temp for bank p are deleted before any file is read.
		/// </summary>
		public void A00() {
			SqlSetCommand(@"SELECT idfirm FROM iksys.v_firma ");
			SqlOpenQuery();
			TFirma = ReadSelect();
			SqlSetCommand(" DELETE FROM ks_bank_temp WHERE id_sl_bank = :p ");
			SqlAddParameter("p", p);
			SqlOpenDml();
			// coalesce turns a null osoba into an empty string. The login comes from TUs[0].
			SqlSetCommand(@" SELECT coalesce(osoba,'') from iksys.users where user_name=:_login");
			SqlAddParameter("_login", TUs[0]);
			SqlOpenQuery();
			TOsoba = ReadSelect();

			// The KEF and KEZ branches are identical. Any other company id goes to the last
			// branch, which passes 4 as a third argument.
			if (TFirma[0] == "KEF") {
				// An empty TBank[5] passes an empty path. Otherwise TBank[5] and TBank[8] are
				// joined as they stand, so "A" + "B" gives "AB".
				if (TBank[5] == "") b = BankImportTxt("", p);
				else b = BankImportTxt(TBank[5] + TBank[8], p);
				// mt940 runs only when the import returns true. Otherwise only the message is
				// shown.
				if (b) {
					ProgressStart();
					// Each period value is cast to smallint, so it must fit the range
					// -32768..32767.
					SqlSetCommand(
						" SELECT modulf1.mt940(:r::smallint, :m::smallint, :r_kal::smallint, :m_kal::smallint, :_ksiegi::smallint, :_id_sl_bank)");
					SqlAddParameter("r", rok);
					SqlAddParameter("m", mc);
					SqlAddParameter("r_kal", rokKal);
					SqlAddParameter("m_kal", mcKal);
					SqlAddParameter("_ksiegi", ksiegi);
					SqlAddParameter("_id_sl_bank", p);
					SqlOpenDml();
					ProgressStop();
				} else ShowM("Nie wczytano pliku. Skontaktuj się z serwisem.", "Import wyciagów bankowych");
			} else if (TFirma[0] == "KEZ") {
				if (TBank[5] == "") b = BankImportTxt("", p);
				else b = BankImportTxt(TBank[5] + TBank[8], p);
				if (b) {
					ProgressStart();
					SqlSetCommand(
						" SELECT modulf1.mt940(:r::smallint, :m::smallint, :r_kal::smallint, :m_kal::smallint, :_ksiegi::smallint, :_id_sl_bank)");
					SqlAddParameter("r", rok);
					SqlAddParameter("m", mc);
					SqlAddParameter("r_kal", rokKal);
					SqlAddParameter("m_kal", mcKal);
					SqlAddParameter("_ksiegi", ksiegi);
					SqlAddParameter("_id_sl_bank", p);
					SqlOpenDml();
					ProgressStop();
				} else ShowM("Nie wczytano pliku. Skontaktuj się z serwisem.", "Import wyciagów bankowych");
			} else {
				if (TBank[5] == "") b = BankImportTxt("", p, 4);
				else b = BankImportTxt(TBank[5] + TBank[8], p, 4);
				if (b) {
					ProgressStart();
					SqlSetCommand(
						" SELECT modulf1.mt940(:r::smallint, :m::smallint, :r_kal::smallint, :m_kal::smallint, :_ksiegi::smallint, :_id_sl_bank)");
					SqlAddParameter("r", rok);
					SqlAddParameter("m", mc);
					SqlAddParameter("r_kal", rokKal);
					SqlAddParameter("m_kal", mcKal);
					SqlAddParameter("_ksiegi", ksiegi);
					SqlAddParameter("_id_sl_bank", p);
					SqlOpenDml();
					ProgressStop();
				} else ShowM("Nie wczytano pliku. Skontaktuj się z serwisem.", "Import wyciagów bankowych");
			}
		}
	}
}
