/*
 * Imports the rows of a spreadsheet into accounting tables for the 'IR' document type. It first
 * reads that type's id and cost value for the current year and ledger. It then asks for a
 * transaction date, defaulting to today, and stops if a header for that type and date already
 * exists. Two ks_dekret triggers are disabled for the import and re-enabled either on the
 * file-open failure path or in the finally block. Each row dated on the chosen day adds one pair
 * of postings, plus a second pair when column five is non-zero, all under a single ks_velsavik
 * header created at the first matching row.
 */
using System.Linq;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
	#region XLS to data base | IR
	/** <summary>
	 * 1P - Import of transactions
	 */
	public class XTBIR : AlgorBase
	{
		public void A00()
		{

			// TSd[0] is used as the document type id and TSd[1] as the costs value; later code
			// assumes this query found a row.
			SqlSetCommand(" SELECT id, koszty, numrm FROM sl_sd WHERE rok=:_r AND ksiegi=:_k AND sd='IR' ", 0);
                SqlAddParameter("_k", k);
                SqlAddParameter("_r", r);
                SqlOpenQuery(0);
                TSd = ReadSelect(0); // Auto write
       //======================================================================================

                
			SqlSetCommand(" SELECT now()::date ");
				SqlOpenQuery(0);
				TData = ReadSelect(0); // Auto write

			data = TData[0];

			data = MyInputBox("DateTimePicker", "Wprowadź datę transakcji", data.ToString(), "");

			// Returning here happens before any trigger is disabled, so nothing needs restoring.
			if (data == "Cancel" || IsEmpty(data))
				return;

			data = ToDateTime(data);

			SqlSetCommand(" SELECT id FROM ks_velsavik WHERE id_sl_sd=:idsd AND d_dowodu=:dat ");
			SqlAddParameter("idsd", TSd[0]);
			SqlAddParameter("dat", data);

			SqlOpenQuery(0);
			TSel = ReadSelect(0); // Auto write

			// IsSelect reflects the last query, so a found row means a header for this type and
			// date already exists.
			if (IsSelect)

			{
				ShowM("Dokument o podanej dacie już istnieje, import anulowany!", "Księgowość", 0);
				return;
			}

			SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER wzornik ");
			SqlOpenDml();
			SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER zzzarch_ks_dekret ");
			SqlOpenDml();

			// v has 19 slots; the inner loop stops at column 19, so further columns are ignored.
			v = Tabl(new object[19]);

			XlsOpen(0);
			XlsSetDateColumns("3"); // Number of columns separated by commas, to append and change format on date
			XlsSetNumberColumns("4,5"); // Number of columns separated by commas, to append and change format on numeric

			kolumny = XlsColumnCount();
			rekordy = XlsRowCount();

			// Triggers are re-enabled by hand here because the try/finally has not yet been
			// entered.
			if (kolumny == -1 && rekordy == -1)
			{
				SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");
				SqlOpenDml();
				SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");
				SqlOpenDml();
				ShowM("Plik nie został otworzony, import został anulowany!", "Import");
				return;
			}


			try
			{
			// gl marks that the header is still to be created, and lp is the order number shared
			// by both lines of a posting pair.
			gl = 1;
			lp = 1;

			for (int z = 1; z <= rekordy; z++)
			{

				ProgressStart();
				for (int i = 1; i <= kolumny && i <= 19; i++)
				{
					dane = XlsRead(z, i);
					v[i - 1] = dane;
				}

				// Rows with any other date are skipped; if none match, no header or postings are
				// written.
				if (v[2] == data)
				{
					if (gl == 1)
					{

						SqlSetCommand(@" SELECT nextval('ks_velsavik_id_seq') ");
						SqlOpenQuery(0);
						TVelsavikId = ReadSelect(0); // Auto write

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



					sk = @"
						SELECT kp.id
						FROM kontr_perso kp
						JOIN kontr k ON k.id = kp.id_kontr AND k.nr_kontr =lpad(:nrkontr,6,'0')
					";

					SqlSetCommand(sk);
					SqlAddParameter("nrkontr", v[1]);
					SqlOpenQuery(0);
					TKontr = ReadSelect(0); // Auto write

					// With no matching contractor, id_kp is taken from "null".
					if (!IsSelect)
						TKontr = Tabl("null");

					s2 = @"
						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
						d_vat, nr_dowodu, zlepr, id_kontr_perso)
						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat, :dat, :dat, :nr_velsavik, 'K',
						:id_kp )
					";

					SqlSetCommand(s2);
					SqlAddParameter("iddow", TVelsavikId[0]);
					SqlAddParameter("_lp", lp);
					SqlAddParameter("oper", 1);
					SqlAddParameter("_r", r);
					SqlAddParameter("_k", k);
					SqlAddParameter("kon", "75500010");
					SqlAddParameter("kwot", v[3]);
					SqlAddParameter("dat", data);
					SqlAddParameter("nr_velsavik", v[0]);
					SqlAddParameterT<long>("id_kp", TKontr[0]);


					SqlOpenDml();

					// The same command is executed again with only lp, oper and konto replaced, so
					// both lines share amount, document number and contractor.
					SqlAddParameter("_lp", lp);
					SqlAddParameter("oper", 2);
					// The contractor number is left-padded to six digits, e.g. "42" gives
					// "20400000042".
					SqlAddParameter("kon", "20400" + PadLeft(v[1], 6, "0"));

					SqlOpenDml();

					// Example: with lp = 1 and a non-zero column five, the pairs use lp 1 and 2,
					// and the next row starts at lp 3.
					if (ToDecimal(v[4]) != 0m)
					{

						s2 = @"
							INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
							d_vat, nr_dowodu, zlepr, id_kontr_perso)
							VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat, :dat, :dat, :nr_velsavik, 'K',
							:id_kp )
						";

						SqlSetCommand(s2);
						SqlAddParameter("iddow", TVelsavikId[0]);
						SqlAddParameter("_lp", lp + 1);
						SqlAddParameter("oper", 1);
						SqlAddParameter("_r", r);
						SqlAddParameter("_k", k);
						SqlAddParameter("kon", "20400" + PadLeft(v[1], 6, "0"));
						SqlAddParameter("kwot", v[4]);
						SqlAddParameter("dat", data);
						SqlAddParameter("nr_velsavik", v[0]);
						SqlAddParameterT<long>("id_kp", TKontr[0]);


						SqlOpenDml();



						SqlAddParameter("_lp", lp + 1);
						SqlAddParameter("oper", 2);
						SqlAddParameter("kon", "22000021");


						SqlOpenDml();


						lp = lp + 1;

					}

					lp = lp + 1;

				}

			}

			}
			finally
			{
			// Running in finally re-enables the triggers and closes the file even if an insert
			// throws.
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");
			SqlOpenDml();
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");
			SqlOpenDml();

			ProgressStop();
			XlsClose();
			}
			ShowM("Import zakończony.", "Księgowość", 0);
		}
	}
#endregion
}
