/*
 * Imports one day's rows from a spreadsheet as a single accounting document. It reads the sl_sd
 * row for year r and book k, then asks the user for a transaction date. It stops if a ks_velsavik
 * document with that date already exists for the period. Each sheet row dated on that day adds
 * four ks_dekret lines under one ks_velsavik header, which is created when the first matching row
 * is found. Per-row contractor and instrument lookups supply the account numbers and the
 * contractor link.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
	public class XTBTRM : AlgorBase
	{
		public void A00()
		{
			// TSd[0] becomes id_sl_sd of the header and TSd[1] its koszty value.
			SqlSetCommand(" SELECT id, koszty, numrm FROM sl_sd WHERE rok=:_r AND ksiegi=:_k AND sd='TRM' ");
			SqlAddParameter("_k", k);
			SqlAddParameter("_r", r);
			SqlOpenQuery();
			TSd = ReadSelect();
			// The database's current date, not the client clock, is the picker's default.
			SqlSetCommand(" SELECT now()::date ");
			SqlOpenQuery();
			TData = ReadSelect();

			data = TData[0];
			data = MyInputBox("DateTimePicker", "Wprowadź datę transakcji", ToString(data), "");

			// Cancel or an empty answer ends the import before anything is written.
			if (data == "Cancel" || IsEmpty(data))
				return;

			data = ToDateTime(data);

			s2 = "";
			// A match on sl_sd id, date, year and month aborts before the triggers are disabled.
			SqlSetCommand(" SELECT id FROM ks_velsavik WHERE id_sl_sd=:idsd AND d_dowodu=:dat " +
			" and rok=:_r and mc=:_m  ");
			SqlAddParameter("idsd", TSd[0]);
			SqlAddParameter("dat", data);
			SqlAddParameter("_r", r);
			SqlAddParameter("_m", m);
			SqlOpenQuery();
			TSel = ReadSelect();

			if (IsSelect)
			{
				ShowM("Dokument o podanej dacie już istnieje, import anulowany!", "Księgowość");
				return;
			}

			// These triggers are turned off during the bulk insert and turned back on at the
			// end or before any early return after this point.
			SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER wzornik ");
			SqlOpenDml();
			SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER zzzarch_ks_dekret ");
			SqlOpenDml();

			// Sheet column c is stored in v[c-1], and v is reused for every row. Slots past the
			// sheet's column count are never written, so they stay null. Column 10 is parsed as a
			// date to compare with the chosen date, and column 16 is parsed as the amount in
			// v[15].
			v = Tabl(new object[16]);
			XlsOpen(0);
			XlsSetDateColumns("10");
			XlsSetNumberColumns("11,16");
			kolumny = XlsColumnCount();
			rekordy = XlsRowCount();
			// This return sits outside the try/finally, so the triggers are re-enabled here by
			// hand.
			if (kolumny == -1 && rekordy == -1)
			{
				SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");
				SqlOpenDml();
				SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");
				SqlOpenDml();
				ShowM("Plik nie zostal otworzony, import anulowany!", "Import");
				return;
			}

			try
			{
			// gl = 1 means the header is not created yet. lp is shared by a row's four lines and
			// rises per posted row: a row of 250 gets lp 1, and the next nonzero row gets lp 2.
			gl = 1;
			lp = 1;
			for (int w = 1; w <= rekordy; w++)
			{
				ProgressStart();
				for (int i = 1; i <= kolumny && i <= 16; i++)
				{
					dane = XlsRead(w, i);
					v[i - 1] = dane;
				}

				// Rows with another date are skipped. If none match, no header is created, but
				// completion is still reported.
				if (v[9] == data)
				{
					if (Convert.ToInt32(gl) == 1)
					{
						// The id is taken from the sequence first so every line can reference it
						// through TVelsavikId[0].
						SqlSetCommand(" SELECT nextval('ks_velsavik_id_seq') ");
						SqlOpenQuery();
						TVelsavikId = ReadSelect();

						s1 = @"
            					INSERT INTO ks_velsavik (id, ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,
            					term_p, d_vat, koszty, status, lporz, id_ks_oddzial,icolor)
            					VALUES (:iddow, :_k, :_r, :_m, :_rk, :_mk, :idsd, :dat, :dat, :dat, :kos,1, 0,
            					(SELECT id from ks_oddzial LIMIT 1),11)
            
            					";

						SqlSetCommand(s1);
						SqlAddParameter("iddow", TVelsavikId[0]);
						SqlAddParameter("_k", k);
						SqlAddParameter("_r", r);
						SqlAddParameter("_m", m);
						SqlAddParameter("_rk", rk);
						SqlAddParameter("_mk", mk);
						SqlAddParameter("idsd", TSd[0]);
						SqlAddParameter("dat", data);
						SqlAddParameter("kos", TSd[1]);
						SqlOpenDml();
						gl = 0;
					}

					// The contractor number from column 2 is padded in SQL, so 42 matches 000042.
					// If nothing is found, Tabl("null") is bound as id_kp.
					sk = @"
					SELECT kp.id
					FROM kontr_perso kp
					JOIN kontr k ON k.id = kp.id_kontr AND k.nr_kontr =lpad(:nrkontr,6,'0')
				";

					SqlSetCommand(sk);
					SqlAddParameter("nrkontr", v[1]);
					SqlOpenQuery();
					TKontr = ReadSelect();

					if (!IsSelect)
					{
						TKontr = Tabl("null");
					}

					// The column 7 text is matched case-insensitively, and its kods, TIns[0], is
					// appended to the account prefixes. A miss shows a message and the import
					// carries on.
					si = @"
					SELECT s.kods, s.opis
					FROM sl_anal a
					JOIN sl_subanal s on s.id_sl_anal = a.id and a.rok = :_r
					and a.analityka = 'INST' and upper(s.opis)=upper(:_ins)
				";

					SqlSetCommand(si);
					SqlAddParameter("_r", r);
					SqlAddParameter("_ins", v[6]);
					SqlOpenQuery();
					TIns = ReadSelect();

					if (!IsSelect)
					{
						ShowM("Brak instrumentu " + v[6], "Księgowość", 0, 0);
						TIns = Tabl("null");
					}

					// Four lines share one lp, with opera alternating 1,2,1,2. Between the
					// SqlOpenDml calls only _lp, oper and kon are re-bound.
					if (v[15] > (double) 0)
					{
						s2 = @"
						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
						d_vat, nr_dowodu, opis, zlepr, id_kontr_perso)
						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat, :dat, :dat, :nr_velsavik, :op, 'K',
						:id_kp )
					";

						SqlSetCommand(s2);
						SqlAddParameter("iddow", TVelsavikId[0]);
						SqlAddParameter("_lp", lp);
						SqlAddParameter("oper", 1);
						SqlAddParameter("_r", r);
						SqlAddParameter("_k", k);
						SqlAddParameter("kon", "2080001" + TIns[0]);
						SqlAddParameter("kwot", v[15]);
						SqlAddParameter("dat", data);
						SqlAddParameter("nr_velsavik", v[0]);
						SqlAddParameter("op", v[5]);
						SqlAddParameterT<long>("id_kp",TKontr[0]);
						SqlOpenDml();
						SqlAddParameter("_lp", lp);
						SqlAddParameter("oper", 2);
						SqlAddParameter("kon", "20400" + PadLeft(v[1], 6, "0"));
						SqlOpenDml();
						SqlAddParameter("_lp", lp);
						SqlAddParameter("oper", 1);
						SqlAddParameter("kon", "7450001" + TIns[0]);
						SqlOpenDml();
						SqlAddParameter("_lp", lp);
						SqlAddParameter("oper", 2);
						SqlAddParameter("kon", "2080001" + TIns[0]);
						SqlOpenDml();
						lp = lp + 1;
					}
					else
					{
						// SQL abs() posts -80 as 80. An amount of 0 posts nothing and leaves lp
						// unchanged.
						if (v[15] < (double) 0)
						{
							s2 = @"
						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
						d_vat, nr_dowodu, opis, zlepr, id_kontr_perso)
						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, abs(:kwot), :dat, :dat, :dat, :nr_velsavik, :op, 'K',
						:id_kp )
					";

							SqlSetCommand(s2);
							SqlAddParameter("iddow", TVelsavikId[0]);
							SqlAddParameter("_lp", lp);
							SqlAddParameter("oper", 1);
							SqlAddParameter("_r", r);
							SqlAddParameter("_k", k);
							SqlAddParameter("kon", "20400" + PadLeft(v[1], 6, "0"));
							SqlAddParameter("kwot", v[15]);
							SqlAddParameter("dat", data);
							SqlAddParameter("nr_velsavik", v[0]);
							SqlAddParameter("op", v[5]);
							SqlAddParameter("nrkontr", v[1]);
							SqlAddParameterT<long>("id_kp", TKontr[0]);
							SqlOpenDml();
							SqlAddParameter("_lp", lp);
							SqlAddParameter("oper", 2);
							SqlAddParameter("kon", "2080001" + TIns[0]);
							SqlOpenDml();
							SqlAddParameter("_lp", lp);
							SqlAddParameter("oper", 1);
							SqlAddParameter("kon", "2080001" + TIns[0]);
							SqlOpenDml();
							SqlAddParameter("_lp", lp);
							SqlAddParameter("oper", 2);
							SqlAddParameter("kon", "7400001" + TIns[0]);
							SqlOpenDml();
							lp = lp + 1;
						}
					}
				}
			}

			}
			finally
			{
			// This block runs after success or an exception. On an exception the completion
			// message is not shown.
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");
			SqlOpenDml();
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");
			SqlOpenDml();
			ProgressStop();
			XlsClose();
			}
			ShowM("Import zakończony.", "Księgowość");
		}
	}
}
