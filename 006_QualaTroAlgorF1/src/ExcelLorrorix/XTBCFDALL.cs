/*
 * Imports spreadsheet rows for one transaction date into the ledger as a single accounting
 * document of type DMA. The user picks the date, and only rows whose date column matches it are
 * loaded. The first matching row looks up the exchange rate and creates the document header. Each
 * matching row then resolves its contractor and instrument and passes its values to the database
 * function lorrorix_dma_dekret. The ordinal number returned by each call is handed to the next
 * row, and at the end the balance of the 209 accounts is checked.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ExcelLorrorix {
    public partial class XTBCFDALL : AlgorBase
    {
        public void A00()
        {
		   // Reads the DMA document type for the current books and year; TSd[0] becomes the
		   // header's id_sl_sd and TSd[1] its koszty value.
		   SqlSetCommand(" SELECT id, koszty, numrm FROM sl_sd WHERE rok=:_r AND ksiegi=:_k AND sd='DMA' ",0);
           SqlAddParameter("_k", k);
           SqlAddParameter("_r", r);
           SqlOpenQuery();
           TSd=(object[])ReadSelect();
		
		
		   // The server's current date is only the default offered in the date picker.
		   SqlSetCommand(" SELECT now()::date ",0);
           SqlOpenQuery();
           TData=(object[])ReadSelect();          

            data = TData[0];          
                    
            data = MyInputBox("DateTimePicker", "Wprowadź datę transakcji", ToString(data), "");

            // Cancel or an empty date stops here, before any trigger or table is changed.
            if ( (data=="Cancel") || (IsEmpty(data)) )
            {
                    return;
            }

            data=ToDateTime(data);
            
            sk="";
            
            // Both triggers on ks_dekret stay disabled until the end of the import, and are
            // enabled again however it ends.
            SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER wzornik ",0);
            SqlOpenDml();

            SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER zzzarch_ks_dekret ",0);
            SqlOpenDml();

            v = Tabl(new object[18]);

            XlsOpen();
            XlsSetDateColumns("10");

	        XlsSetNumberColumns("11,12,15,16");

            kolumny=XlsColumnCount();

            rekordy=XlsRowCount();
            // Both counts at -1 means the file did not open. This return happens before the try
            // block, so the triggers are enabled again by hand here.
            if (kolumny==-1 && rekordy==-1) {
                ShowM("Plik nie zostal otworzony, import anulowany!","Import",MessageBoxButtons.OK);
                SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ",0);
                SqlOpenDml();
                SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ",0);
                SqlOpenDml();
                return;
            }

            try
            {
            // gl stays 1 until the document header has been inserted, so the rate lookup and the
            // header insert run for the first matching row only.
            gl = 1;

            lp = 1;

            for (int i=1; i<=rekordy; i++ )
            { 
                 ProgressStart();

                 // Only the first 18 columns are kept. v is not cleared between rows, so with
                 // fewer columns the slots past the last one keep the previous row's values.
                 for (int x=1; x<=kolumny && x<=18; x++ )
                 {
                     dane=XlsRead(i,x);

                     v[x-1] = dane;
                 }

                 // Column 10 is the date column set above, so only rows dated on the chosen
                 // transaction date are imported; all other rows are skipped.
                 if (v[9]==data)
                 {
                    // Any branch name containing "Centrala" is reduced to just "Centrala" in
                    // oddz.
                    oddz = Contains(v[17], "Centrala") ? "Centrala" : v[17];
                    
                    if (gl==1) 
                    {
					// Looks up the rate from table 2 for the first matching row's currency on the
					// chosen date; that one rate is used for every line of the document.
					sk=@"
            					SELECT id_ks_waluta, data_kurs, nr_tabeli, kurs
            					FROM ks_waluta w
            					JOIN ks_waluta_kurs k ON k.id_ks_waluta = w.id
            					AND w.symbw = :symb AND nr_tabeli=2 AND data_kurs = :dat
            					LIMIT 1
            				 ";
            			
					SqlSetCommand(sk);
					
					SqlAddParameter("dat",data);

					SqlAddParameterT<string>("symb", v[16]);  
					
					SqlOpenQuery();

					TKurs = (object[])ReadSelect();
					
					if (!IsSelect) {
						// PLZ has no rate of its own, so a missing PLZ rate is inserted as 1.00
						// for that date and then read again.
						if (v[16]=="PLZ") {
							s9 = @"  insert into ks_waluta_kurs ( id,                    id_ks_waluta,                                  data_kurs,  nr_tabeli, kurs )
            					                     values( nextval('ks_waluta_kurs_id_seq'), (select id from ks_waluta where symbw='PLZ' limit 1 ), :dat,       2,         1.00 );
            					                ";
							
							SqlSetCommand(s9);
							
							SqlAddParameter("dat",data);
							
							SqlOpenDml();
							
							SqlSetCommand(sk);
							
							SqlAddParameter("dat",data);
							
							SqlAddParameterT<string>("symb", v[16]);
							
							SqlOpenQuery();

							TKurs = (object[])ReadSelect();
						}
						else {
							// Any other currency without a rate ends the import. Because this
							// return is inside the try block, the finally block still re-enables
							// the triggers and closes the file, but the completion message is not
							// shown.
							ShowM("Brak zadeklarowanego kursu waluty!","Księgowość",MessageBoxButtons.OK,0);
							return;
						}
					}
					
                     SqlSetCommand(" SELECT id FROM ks_velsavik WHERE id_sl_sd=:idsd AND d_dowodu=:dat and rok=:_r AND ksiegi=:_k and mc=:_m and opis=trim(:op) limit 1");

                     SqlAddParameter("idsd", TSd[0]);

                     SqlAddParameter("dat", data);

                     SqlAddParameterT<string>("op", v[16] + " " + v[17]);

                     SqlAddParameter("_k", k);

                     SqlAddParameter("_r", r);

                     SqlAddParameter("_m", m);

                     SqlOpenQuery();

                     TSel = (object[])ReadSelect();

                     // An existing document for the same type, date, period and description aborts
                     // the import, so the same day is not loaded twice for a branch. The duplicate
                     // check uses the raw v[17], the same as the insert below.
                     if (IsSelect) {
                         ShowM("Dokument z podaną datą i oddziałem już istnieje, import anulowany!","Księgowość" );
                         return;
                     }

                     // The document id is taken from the sequence first because it is needed both
                     // in the header insert and as a value in every line's tab.
                     SqlSetCommand(" SELECT nextval('ks_velsavik_id_seq') ");

                     SqlOpenQuery();

                     TVelsavikId=(object[])ReadSelect();

                     s1 = @"
            						INSERT INTO ks_velsavik (id, ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,
            						term_p, d_vat, koszty, status, lporz, id_ks_oddzial,icolor,opis)
            						VALUES (:iddow, :_k, :_r, :_m, :_rk, :_mk, :idsd, :dat, :dat, :dat, :kos,1, 0,
            						(SELECT id from ks_oddzial LIMIT 1),11,:op)
            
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

                      SqlAddParameterT<string>("op", v[16] + " " + v[17]);

                      SqlOpenDml();

                      gl = 0;
                    }

                     // Contractor numbers are left-padded with zeros to six digits, so "123"
                     // matches nr_kontr "000123".
                     sk = @"
					SELECT kp.id
					FROM kontr_perso kp
					JOIN kontr k ON k.id = kp.id_kontr AND k.nr_kontr =lpad(:nrkontr,6,'0')
				";
				
					SqlSetCommand(sk);

                     SqlAddParameter("nrkontr", v[1]);

                     SqlOpenQuery();

                     TKontr=(object[])ReadSelect();

                     if (!IsSelect) {

                         // With no contractor found, TKontr[0] is the string "null", which is
                         // passed on in tab.
                         TKontr=Tabl("null");

                     }

                     // The instrument is matched case-insensitively by description within the INST
                     // analytics of year r.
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

                     TIns=(object[])ReadSelect();

                     if (!IsSelect) {
					
						// An unknown instrument is handed to lorrorix_add_instrumenty. A result of
						// "0" counts as a failure, the user is warned, and the row continues with
						// "null" as the instrument.
						SqlSetCommand(" select modulf1.lorrorix_add_instrumenty(:_ins::text,:_r::smallint)");

                        SqlAddParameter("_r", r);

						SqlAddParameter("_ins", v[6]);

                        SqlOpenQuery();

                        TIns=(object[])ReadSelect();
                     

					 if (TIns[0]=="0") {
					
                         ShowM("Brak instrumentu "+v[6], "Księgowość", 0, 0);

                     	TIns=Tabl("null");
					 }
                     }

                     // tab is filled with 18 values in a fixed order, including the row's lp, the
                     // document id and the first row's rate data, just before A70 runs.
                     tab=Tabl(v[16] + "_" + v[17], v[11], v[14], v[15], TIns[0], v[1], TVelsavikId[0], lp, r, k, data, v[0], v[16] + " " + v[17], "K", TKontr[0], TKurs[0], TKurs[2], TKurs[3]);

                     A70();

                    // The text sent to lorrorix_dma_dekret is dane_do_insertu, which this method
                    // does not set itself.
                    SqlSetCommand("select modulf1.lorrorix_dma_dekret(:str::text)");

                    SqlAddParameter("str",dane_do_insertu);

                    SqlOpenQuery();
            
                    object[] SAL=ReadSelect();
            
                    // The function's result becomes lp for the next row, so line numbering
                    // continues across the rows of the document.
                    lp = SAL[0];
          
                 }
            }
        
        if (gl==0) {
        // Sums the 209 accounts of the new document, adding amounts with opera 1 or 3 and
        // subtracting all others. For example, 100 with opera 1 and 100 with opera 2 give 0 and no
        // warning.
        k1 = "\tselect\r\n            \t\t\t\t\t sum(case when opera=1 or opera=3 then kwota else  -kwota end),max(ndowo),max(sd)\r\n            \t\t\t\tfrom ks_dekret d where id_ks_velsavik=:_id::bigint and konto~'^209'\r\n            \t\t\t\t\tgroup by id_ks_velsavik\r\n            \r\n            \t\t\t\t";

        SqlSetCommand(k1);

        SqlAddParameterT<long>("_id",TVelsavikId[0]);
       
        SqlOpenQuery();
        
        SAL=(object[])ReadSelect();

            if (SAL[0]!=0)
            {
                ShowM("Uwaga! \nWczytany dokument "+ToString(SAL[2])+" o numerze "+ ToString(SAL[1]) +" posiada na koncie 209 saldo różne od zera \n Sprawdź!","Księgowość",0,2);
            }
        }
            }
            finally
            {
            SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ",0);
            SqlOpenDml();

            SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ",0);
            SqlOpenDml();

            // The progress display is stopped and the file is closed here, whether the import
            // finishes, returns early or throws.
            ProgressStop();

            XlsClose();
            }

            ShowM("Import zakończony.", "Księgowość");
        }
    }
}
