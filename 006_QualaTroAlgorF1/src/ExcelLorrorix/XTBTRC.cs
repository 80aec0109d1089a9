/*
 * Imports dated transactions from a spreadsheet into a new accounting document and its entries.
 * A00 reads the 'TRC' settings row and asks for a date. It stops if there is no CZK rate from
 * table 2 for that date, or if a document for that date, year and month already exists. It then
 * disables two triggers on ks_dekret, and the finally block turns them back on after the row loop.
 * Each row whose tenth column equals the chosen date adds four entries, with accounts and sides
 * chosen by the sign of column 16, and the first such row also creates the document header.
 */
namespace QualaTro.Algor.F1.ExcelLorrorix
{
	public partial class XTBTRC: AlgorBase
	{
		public void A00(){

		// TSd[0] is the document type id used by the duplicate check and the header insert, and
		// TSd[1] is the costs value stored on the header.
		SqlSetCommand(" SELECT id, koszty, numrm FROM sl_sd WHERE rok=:_r AND ksiegi=:_k AND sd='TRC' ");	
		SqlAddParameter(  "_k", k);
		SqlAddParameter(  "_r", r);
		SqlOpenQuery();
		TSd = ReadSelect();

		// The database's current date becomes the default value shown in the date picker.
		SqlSetCommand(" SELECT now()::date ");
		SqlOpenQuery();
		TData = ReadSelect();
		data = TData[0];


		data = MyInputBox("DateTimePicker",  "Wprowadź datę transakcji", ToString(data),"");

		// Both a cancelled picker and an empty answer end the import before anything is written.
		if(data == "Cancel" || IsEmpty(data))
			return;
	
		data = ToDateTime(data);
		s2 = "";
		sk = @"
        			SELECT id_ks_waluta, data_kurs, nr_tabeli, kurs
        			FROM ks_waluta w
        			JOIN ks_waluta_kurs k ON k.id_ks_waluta = w.id
        			AND w.symbw = 'CZK' AND nr_tabeli=2 AND data_kurs = :dat
        			LIMIT 1
        		";

        	        	SqlSetCommand(sk );
        			SqlAddParameter(  "dat", data); 

		SqlOpenQuery();
		TKurs = ReadSelect();

		// Without a rate nothing is imported, because every entry's amount is multiplied by
		// TKurs[3].
		if(!IsSelect)
		{
			ShowM("Brak zadeklarowanego kursu waluty!","Księgowość");
			return;
		}
		
		SqlSetCommand(" SELECT id FROM ks_velsavik WHERE id_sl_sd=:idsd AND d_dowodu=:dat and rok=:_r and mc=:_m ");
		SqlAddParameter(  "idsd", TSd[0] );
		SqlAddParameter(  "dat", data );
		SqlAddParameter(  "_r", r );
		SqlAddParameter(  "_m", m );
	

		SqlOpenQuery();
		TSel = ReadSelect();

		// Only one document is allowed per date within year r and month m, so a second run for the
		// same date stops here.
		if(IsSelect)
		{
			ShowM("Dokument o podanej dacie już istnieje, import anulowany!","Księgowość");
			return;
		}

		SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER wzornik ");
		SqlOpenDml();

		SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER zzzarch_ks_dekret ");
		SqlOpenDml();


		v = Tabl(new object[16]);
		XlsOpen();
		XlsSetDateColumns("10");
		XlsSetNumberColumns("11,16");
		kolumny = XlsColumnCount();
		rekordy = XlsRowCount();
		
		// This return comes before the try block, so the triggers disabled above must be turned
		// back on here by hand.
		if(kolumny == -1 && rekordy == -1)
		{
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");
			SqlOpenDml();
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");
			SqlOpenDml();
			ShowM("Plik nie został otworzony, import został anulowany!","Import");
			return;
		}
		
		try
		{
		gl = 1;
		lp = 1;
		
		for (int w = 1; w <= rekordy; w++)
		{
			ProgressStart();
			// Only the first 16 columns are read, and v[k-1] shifts indexes by one: column 10
			// lands in v[9] and column 16 in v[15].
			for (int k = 1; k <= kolumny && k <= 16; k++)
			{
				dane = XlsRead(w,k);
		  		v[k-1] = dane;
			}
			// Rows with any other date are skipped. Marking column 10 as a date column is what
			// lets it be compared with data.
			if(v[9] == data)
			{

			// gl drops to 0 after the header insert, so only the first matching row creates
			// ks_velsavik. Every entry reuses the sequence id taken here, and if no row matches,
			// no document is created.
			if(gl == 1)
			{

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
			SqlAddParameter(  "iddow", TVelsavikId[0]);
			SqlAddParameter(  "_k", k);
			SqlAddParameter(  "_r", r);
			SqlAddParameter(  "_m", m);
			SqlAddParameter(  "_rk", rk);
			SqlAddParameter(  "_mk", mk);
			SqlAddParameter(  "idsd", TSd[0]);
			SqlAddParameter(  "dat", data);
			SqlAddParameter(  "kos", TSd[1]);

			SqlOpenDml();
			gl = 0;
			}


		// nr_kontr is compared with the spreadsheet number left-padded with zeros to six
		// characters, so 123 matches 000123.
		sk = @"
					SELECT kp.id
					FROM kontr_perso kp
					JOIN kontr k ON k.id = kp.id_kontr AND k.nr_kontr =lpad(:nrkontr,6,'0')
				";

		SqlSetCommand(sk );
		SqlAddParameter(  "nrkontr", v[1] );
		SqlOpenQuery();
		TKontr = ReadSelect();

		if(!IsSelect) 
			TKontr = Tabl("null");

		si = @"
					SELECT s.kods, s.opis
					FROM sl_anal a
					JOIN sl_subanal s on s.id_sl_anal = a.id and a.rok = :_r
					and a.analityka = 'INST' and upper(s.opis)=upper(:_ins)
				";

		SqlSetCommand(si );
		SqlAddParameter( "_r", r); 
		SqlAddParameter("_ins",v[6]); 

		SqlOpenQuery();
		TIns = ReadSelect();

		// A missing instrument only shows a message, and the row is still posted with TIns set
		// from Tabl("null").
		if(!IsSelect)
		{
			ShowM("Brak instrumentu " + v[6],"Księgowość");
			TIns = Tabl("null");
		}


		// A zero amount posts nothing. The four inserts reuse one command and its parameters,
		// overwriting only _lp, oper and kon between them.
		if( v[15]>0.0)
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
			SqlAddParameter("kon", "2090101" + TIns[0]);
			// kwota is the amount converted at the rate and kwotaw is the original amount, so 100
			// at a rate of 0.18 gives kwota 18 and kwotaw 100.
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

			SqlAddParameter("_lp", lp);
			SqlAddParameter("oper", 2);
			SqlAddParameter("kon", "25501");
			SqlOpenDml();

			SqlAddParameter("_lp", lp);
			SqlAddParameter("oper", 1);
			SqlAddParameter("kon", "7490101" + TIns[0]);
			SqlOpenDml();

			SqlAddParameter("_lp", lp);
			SqlAddParameter("oper", 2);
			SqlAddParameter("kon", "2090101" + TIns[0]);
			SqlOpenDml();


			lp = lp + 1;
	
			}
		else if( v[15]<0.0)
		{
			// Negating the amount makes both kwota and kwotaw positive, so -50 becomes 50; the SQL
			// also wraps kwota in abs.
			v[15] = -v[15];

			s2 = @"
					INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
					d_vat, nr_dowodu, opis, zlepr, id_kontr_perso, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw)
					VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, abs(:kwot), :dat, :dat, :dat, :nr_velsavik, :op,'K',
					:id_kp, :id_kurs, :dat_kurs, :nr_tab, :kur, :kww )
					";
			SqlSetCommand(s2);
			SqlAddParameter("iddow", TVelsavikId[0]);
			SqlAddParameter("_lp", lp);
			SqlAddParameter("oper", 1);
			SqlAddParameter("_r", r);
			SqlAddParameter("_k", k);
			SqlAddParameter("kon", "25501");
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
			SqlAddParameter("kon", "2090101" + TIns[0]);
			SqlOpenDml();

			SqlAddParameter("_lp", lp);
			SqlAddParameter("oper", 1);
			SqlAddParameter("kon", "2090101" + TIns[0]);
			SqlOpenDml();

			SqlAddParameter("_lp", lp);
			SqlAddParameter("oper", 2);
			SqlAddParameter("kon", "7590101" + TIns[0]);
			SqlOpenDml();


			// lp rises once per posted row, so all four entries of a row share one lporz value.
			lp = lp + 1;
	
			}
			}
		}


		}
		finally
		{
		// These statements also run after an exception in the loop, so the triggers come back on
		// once the file was opened.
		SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");
		SqlOpenDml();

		SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");
		SqlOpenDml();

		ProgressStop();
		XlsClose();
		}
		ShowM("Import zakończony.","Księgowość");
		}
	}
}
