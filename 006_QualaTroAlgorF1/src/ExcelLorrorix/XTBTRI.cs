/*
 * Imports the rows of an Excel sheet whose date column matches a date the user picks, and posts
 * them as a single 'TRI' accounting document with entries converted from EUR at that day's rate.
 * A00 first checks that a rate exists and that no such document is already on that date, then
 * switches off two ks_dekret triggers while it inserts. It creates the document header on the
 * first matching row, then writes four ledger lines per row, sharing one line number. The finally
 * block turns the triggers back on and closes the sheet, even if an insert throws.
 */
namespace QualaTro.Algor.F1.ExcelLorrorix
{
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

public partial class XTBTRI: AlgorBase
{
	public void A00()
	{
		// TSd holds the 'TRI' type's id and koszty for the current books and year; TSd[0] links
		// the header and TSd[1] fills its koszty column.
		SqlSetCommand(" " +
			"SELECT id, koszty, numrm " +
			"FROM sl_sd " +
			"WHERE rok=:_r AND ksiegi=:_k AND sd='TRI' " +
		"");
		SqlAddParameter("_k", k);
		SqlAddParameter("_r", r);
		SqlOpenQuery();
		TSd = ReadSelect();
		// The server's current date is only the default shown in the date picker.
		SqlSetCommand(" SELECT now()::date ");
		SqlOpenQuery();
		TData = ReadSelect();
		data = TData[0];
		data = MyInputBox("DateTimePicker", "Wprowadź datę transakcji", ToString(data), "");
		if(data == "Cancel" || IsEmpty(data)) return;
		data = ToDateTime(data);
		s2 = "";
		// TKurs gets the EUR rate of table 2 for exactly the chosen date, as id, rate date, table
		// number and rate (indexes 0 to 3).
		sk = @"
            			SELECT id_ks_waluta, data_kurs, nr_tabeli, kurs
            			FROM ks_waluta w
            			JOIN ks_waluta_kurs k ON k.id_ks_waluta = w.id
            			AND w.symbw = 'EUR' AND nr_tabeli=2 AND data_kurs = :dat
            			LIMIT 1
            		";
		SqlSetCommand (sk);
		SqlAddParameter("dat", data);
		SqlOpenQuery();
		TKurs = ReadSelect();
		if(!IsSelect)
		{
			ShowM("Brak zadeklarowanego kursu waluty!", "Księgowość");
			return;
		}
		// Only one 'TRI' document per date in the current year and month is allowed, so a second
		// import for the same day stops here.
		SqlSetCommand (" SELECT id FROM ks_velsavik WHERE id_sl_sd=:idsd AND d_dowodu=:dat  and rok=:_r and mc=:_m ");
		SqlAddParameter("idsd", TSd[0]);
		SqlAddParameter("dat", data);
		SqlAddParameter("_r", r);
		SqlAddParameter("_m", m);
		SqlOpenQuery();
		TSel = ReadSelect();
		if(IsSelect) 
		{
			ShowM("Dokument o podanej dacie już istnieje, import anulowany!", "Księgowość", 0);
			return;
		}
		// Both triggers must be re-enabled on every exit after this point; the early return below
		// does it by hand and the loop relies on the finally block.
		SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER wzornik ");
		SqlOpenDml();
		SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER zzzarch_ks_dekret ");
		SqlOpenDml();
		// v holds one sheet row, cell i at v[i-1], so column 10 (the date) is v[9] and column 16
		// (the EUR amount) is v[15].
		v = Tabl(new object[16]);
		XlsOpen();
		XlsSetDateColumns("10");
		XlsSetNumberColumns("11,16");
		kolumny = XlsColumnCount();
		rekordy = XlsRowCount();
		// Both counts being -1 is taken to mean the file could not be opened.
		if(kolumny==-1 && rekordy==-1)
		{
			ShowM("Plik nie został otworzony, import został anulowany!", "Import", 0);
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");
			SqlOpenDml();
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");
			SqlOpenDml();
			return;
		}
		try
		{
		// gl stays 1 until the header is inserted; lp numbers the imported rows and is shared by
		// their four ledger lines.
		gl = 1;
		lp = 1;
		for(int j=1;j<=rekordy;j++)
		{
			ProgressStart();
			// Columns past 16 are ignored, and if the sheet has fewer columns the later cells keep
			// the previous row's values.
			for(int i=1;i<=kolumny && i<=16;i++)
			{
				dane = XlsRead(j,i);
				v[i-1] = dane;
			}
			
			//import dekretu przychodu lub kosztu
			if(v[9]==data)
			{
				//pierwszy wiersz
				if(gl==1)
				{
					// velsavik 
					SqlSetCommand (" SELECT nextval('ks_velsavik_id_seq') ");
					// The id is taken from the sequence first so every ledger line can point at
					// the header through :iddow.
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
				// kontrahent
				sk = @"
							SELECT kp.id
							FROM kontr_perso kp
							JOIN kontr k ON k.id = kp.id_kontr AND k.nr_kontr =lpad(:nrkontr,6,'0')
						";
				SqlSetCommand(sk);
				SqlAddParameter("nrkontr", v[1]);
				SqlOpenQuery();
				TKontr = ReadSelect();
				// A row whose contractor number is not found is still posted, with a null
				// contractor.
				if(!IsSelect) TKontr = Tabl("null");
				
				// instrument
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
				// A missing instrument only warns; the row is still posted with TIns set to null
				// before the instrument code is appended to the account numbers.
				if(!IsSelect) 
				{
					ShowM("Brak instrumentu " + v[6], "Księgowość", 0, 0); 
						TIns = Tabl("null");
				}
				// Example: 100 EUR at rate 4.5 gives kwota 450 and kwotaw 100. A zero amount posts
				// nothing and does not advance lp.
				if(v[15] > 0.0)
				{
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
					SqlAddParameter("kon", "2090201" + TIns[0]);
					SqlAddParameter("kwot", v[15]*TKurs[3]);
					SqlAddParameter("dat", data);
					SqlAddParameter("nr_velsavik", v[0]);
					SqlAddParameter("op", v[5]);
					SqlAddParameterT<long>("id_kp", TKontr[0]);
					SqlAddParameter("id_kurs", TKurs[0]);
					SqlAddParameter("dat_kurs", TKurs[1]);
					SqlAddParameter("nr_tab", TKurs[2]);
					SqlAddParameter("kur", TKurs[3]);
					SqlAddParameter("kww", v[15]);
					SqlOpenDml();
					// Only the line number, side and account are set again before each following
					// insert; the other values are left as they were added for the first one.
					SqlAddParameter("_lp", lp);
					SqlAddParameter("oper", 2);
					SqlAddParameter("kon", "25502");
					SqlOpenDml();
					SqlAddParameter("_lp", lp);
					SqlAddParameter("oper", 1);
					SqlAddParameter("kon", "7490201" + TIns[0]);
					SqlOpenDml();
					SqlAddParameter("_lp", lp);
					SqlAddParameter("oper", 2);
					SqlAddParameter("kon", "2090201" + TIns[0]);
					SqlOpenDml();
					lp++;
				}
				else
				{
					if(v[15] < 0.0)
					{
						// A negative amount is made positive so kwota and kwotaw are stored
						// without sign; -100 at 4.5 becomes 450 and 100, posted with the sides
						// swapped relative to the positive case.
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
						SqlAddParameter("kon", "25502");
						SqlAddParameter("kwot", v[15]*TKurs[3]);
						SqlAddParameter("dat", data);
						SqlAddParameter("nr_velsavik", v[0]);
						SqlAddParameter("op", v[5]);
						SqlAddParameter("nrkontr", v[1]);
						SqlAddParameterT<long>("id_kp", TKontr[0]);
						SqlAddParameter("id_kurs", TKurs[0]);
						SqlAddParameter("dat_kurs", TKurs[1]);
						SqlAddParameter("nr_tab", TKurs[2]);
						SqlAddParameter("kur", TKurs[3]);
						SqlAddParameter("kww", v[15]);
						SqlOpenDml();
						SqlAddParameter("_lp", lp);
						SqlAddParameter("oper", 2);
						SqlAddParameter("kon", "2090201" + TIns[0]);
						SqlOpenDml();
						SqlAddParameter("_lp", lp);
						SqlAddParameter("oper", 1);
						SqlAddParameter("kon", "2090201" + TIns[0]);
						SqlOpenDml();
						SqlAddParameter("_lp", lp);
						SqlAddParameter("oper", 2);
						SqlAddParameter("kon", "7590201" + TIns[0]);
						SqlOpenDml();
						lp++;
					}
				}
			}
		}
		}
		finally
		{
		// dajemy znowu te triggery
		SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");
		// These run whether the loop ends normally or by an exception.
		SqlOpenDml();
		SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");
		SqlOpenDml();
		
		ProgressStop();
		XlsClose();
		}
		// Rows with any other date are skipped without a message, so this also shows when none
		// matched and nothing was posted.
		ShowM("Import zakończony.", "Księgowość", 0);
	}
}
}
