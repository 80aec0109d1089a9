/*
 * Imports the rows of a spreadsheet that carry one chosen date as postings under a single new
 * ledger document of type TRN, valued at that day's EUR rate. A00 asks for the date and loads the
 * rate. It stops if no rate exists or a TRN document already has that date in the current period.
 * It then disables two triggers on ks_dekret and creates the document header on the first matching
 * row. Each matching row adds four postings whose accounts depend on the sign of column 16. The
 * triggers are re-enabled and the workbook closed in every path past the open check.
 */
using System.Linq;
using System.Linq.Expressions;


using QualaTro.Algor;

namespace QualaTro.Algor.F1.ExcelLorrorix {
	public partial class XTBTRN: AlgorBase {

		public void A00() {
			// TSd[0] is later used as id_sl_sd and TSd[1] as the document's koszty value.
			SqlSetCommand(" SELECT id, koszty, numrm FROM sl_sd WHERE rok=:_r AND ksiegi=:_k AND sd='TRN' ");
			SqlAddParameter( "_k", k );
			SqlAddParameter( "_r", r );
			SqlOpenQuery();
			TSd = ReadSelect();

			SqlSetCommand( " SELECT now()::date " );
			SqlOpenQuery();
			TData = ReadSelect();
			// The database's current date is the default offered in the date picker.
			data = TData[0];
			data = MyInputBox( "DateTimePicker","Wprowadź datę transakcji", ToString(data), "" );
			// Cancelling or clearing the date ends the import before anything is written.
			if (data == "Cancel" || IsEmpty(data)) return;
			data = ToDateTime( data );

			s2 = "";
			sk = @"
            			SELECT id_ks_waluta, data_kurs, nr_tabeli, kurs
            			FROM ks_waluta w
            			JOIN ks_waluta_kurs k ON k.id_ks_waluta = w.id
            			AND w.symbw = 'EUR' AND nr_tabeli=2 AND data_kurs = :dat
            			LIMIT 1
            		";
			SqlSetCommand(sk);
			SqlAddParameter("dat",data);
			SqlOpenQuery();
			TKurs= ReadSelect();
			// Only a rate from table number 2 is accepted; TKurs columns are id, data_kurs,
			// nr_tabeli and kurs, all reused for every posting.
			if (!IsSelect) { ShowM("Brak zadeklarowanego kursu waluty!"); return; }

			// Tu starasz, że w danej chwili nie ma jeszcze zaksięgowanych dokuemntów.

			SqlSetCommand( " SELECT id FROM ks_velsavik WHERE id_sl_sd=:idsd AND d_dowodu=:dat and rok=:_r and mc=:_m " );
			SqlAddParameter( "idsd", TSd[0] );
			SqlAddParameter( "dat", data );
			SqlAddParameter( "_r", r );
			SqlAddParameter( "_m", m );
			SqlOpenQuery();
			TSel = ReadSelect();
			// An existing TRN document for this date, year and month blocks a second import.
			if (IsSelect) { ShowM("Dokument o podanej dacie już istnieje, import anulowany!","Księgowość"); return; }

			// From here on every exit must re-enable both triggers, which is why the open-failure
			// branch and the finally block repeat these statements.
			SqlSetCommand( " ALTER TABLE ks_dekret DISABLE TRIGGER wzornik " );
			SqlOpenDml();
			SqlSetCommand( " ALTER TABLE ks_dekret DISABLE TRIGGER zzzarch_ks_dekret " );
			SqlOpenDml();


			// Column y of a row is stored in v[y-1], so v[9] is column 10, the row date, and v[15]
			// is column 16, the amount.
			v = Tabl(new object[16]);
			TVelsavikId = Tabl(0);

			XlsOpen();
			XlsSetDateColumns( "10" );
			XlsSetNumberColumns( "11,16" );
			kolumny = XlsColumnCount();
			rekordy = XlsRowCount();
			// The workbook was not opened; the triggers are restored here because the try block
			// has not been entered yet.
			if(kolumny == -1 && rekordy == -1)
			{
				SqlSetCommand( " ALTER TABLE ks_dekret ENABLE TRIGGER wzornik " );
				SqlOpenDml();
				SqlSetCommand( " ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret " );
				SqlOpenDml();
				ShowM("Plik nie został otworzony, import został anulowany!", "Import"); return;
			}
			try
			{
			// gl is 1 until the header is inserted; lp is the line number shared by the four
			// postings of one row.
			gl=1;
			lp=1;

			for(int i = 1; i <= rekordy; i++) // pętla po wierszach
			{
				ProgressStart();
				for(int y = 1; y <= kolumny && y <= 16; y++) // pętla po kolumnach
				{
					dane = XlsRead(i, y);
					v[y-1]= dane;
				}
				// Rows dated differently are skipped, so if none match, no header or postings are
				// written.
				if (v[9] == data) {

					if (gl == 1) {

						// The header id is taken from the sequence first so the header and all its
						// postings can reference it.
						SqlSetCommand(" SELECT nextval('ks_velsavik_id_seq') ");
						SqlOpenQuery();
						TVelsavikId = ReadSelect();

						s1 = @"
									INSERT INTO ks_velsavik (id, ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,
									term_p, d_vat, koszty, status, lporz, id_ks_oddzial, icolor)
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

						gl=0;
					}

					sk = @"
					SELECT kp.id
					FROM kontr_perso kp
					JOIN kontr k ON k.id = kp.id_kontr AND k.nr_kontr =lpad(:nrkontr,6,'0')
				";
					SqlSetCommand(sk);
					SqlAddParameter("nrkontr", v[1]);
					SqlOpenQuery();
					TKontr = ReadSelect();
					if (!IsSelect) {
						TKontr = Tabl("null");
					}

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
						ShowM("Brak instrumentu "+v[6],"Księgowość");
						// The message does not stop the row; its account numbers are then built
						// from this placeholder.
						TIns = Tabl("null");
					}
				
				// A positive amount is stored in kwotaw as is and in kwota times the rate, e.g.
				// 100 at a rate of 4.5 gives 450.
				if (v[15] > 0.0){
				s2 = @"
						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
						d_vat, nr_dowodu, opis, zlepr, id_kontr_perso, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw)
						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat, :dat, :dat, :nr_velsavik, :op, 'K',
						:id_kp, :id_kurs, :dat_kurs, :nr_tab, :kur, :kww)
					";
				SqlSetCommand(s2);
				SqlAddParameter("iddow", TVelsavikId[0]);
				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 1);
				SqlAddParameter("_r", r);
				SqlAddParameter("_k", k);
				SqlAddParameter("kon", "2090501" + TIns[0]);
				SqlAddParameter("kwot", v[15]*TKurs[3]);
				SqlAddParameter("dat", data);
				SqlAddParameter("nr_velsavik", v[0]);
				SqlAddParameter("op", v[5]);
				SqlAddParameterT<long>("id_kp",TKontr[0]);
				SqlAddParameter("id_kurs",TKurs[0]);
				SqlAddParameter("dat_kurs",TKurs[1]);
				SqlAddParameter("nr_tab",TKurs[2]);
				SqlAddParameter("kur",TKurs[3]);
				SqlAddParameter("kww", v[15]);
				SqlOpenDml();

				// The insert command and its other parameters stay bound, so the next three
				// postings share amount, date and contractor and differ only in side and account.
				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 2);
				SqlAddParameter("kon", "25505");
				SqlOpenDml();

				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 1);
				SqlAddParameter("kon", "7490501"+TIns[0]);
				SqlOpenDml();

				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 2);
				SqlAddParameter("kon", "2090501"+TIns[0]);
				SqlOpenDml();

				lp++;
				}
				else {
				// Rows with an amount of exactly zero produce no postings.
				if (v[15] < 0.0) {

				// The amount is made positive so kwotaw is stored without sign; the direction
				// comes from the side and account choice.
				v[15] = -v[15];

				s2 = @"
						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
						d_vat, nr_dowodu, opis, zlepr, id_kontr_perso, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw)
						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, abs(:kwot), :dat, :dat, :dat, :nr_velsavik, :op, 'K',
						:id_kp, :id_kurs, :dat_kurs, :nr_tab, :kur, :kww )
					";
				SqlSetCommand(s2);
				SqlAddParameter("iddow", TVelsavikId[0]);
				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 1);
				SqlAddParameter("_r", r);
				SqlAddParameter("_k", k);
				SqlAddParameter("kon", "25505");
				SqlAddParameter("kwot", (v[15]*TKurs[3]));
				SqlAddParameter("dat", data);
				SqlAddParameter("nr_velsavik", v[0]);
				SqlAddParameter("op", v[5]);
				SqlAddParameter("nrkontr", v[1]);
				SqlAddParameterT<long>("id_kp",TKontr[0]);
				SqlAddParameter("id_kurs",TKurs[0]);
				SqlAddParameter("dat_kurs",TKurs[1]);
				SqlAddParameter("nr_tab",TKurs[2]);
				SqlAddParameter("kur",TKurs[3]);
				SqlAddParameter("kww",(v[15]));
				SqlOpenDml();

				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 2);
				SqlAddParameter("kon", "2090501"+TIns[0]);
				SqlOpenDml();

				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 1);
				SqlAddParameter("kon", "2090501"+TIns[0]);
				SqlOpenDml();

				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 2);
				SqlAddParameter("kon", "7590501"+TIns[0]);
				SqlOpenDml();

				// lp advances once per posted row, not per posting.
				lp++;
				}
				}
				}
				}
				}
				finally
				{
				// Runs even when an insert fails, so the triggers are not left disabled.
				SqlSetCommand( " ALTER TABLE ks_dekret ENABLE TRIGGER wzornik " );
				SqlOpenDml();
				SqlSetCommand( " ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret " );
				SqlOpenDml();
				ProgressStop();
				XlsClose();
				}
				ShowM("Import zakończony.","Księgowość");
				}
}
}
