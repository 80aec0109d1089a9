/*
 * Imports spreadsheet rows as one accounting document of the 'TRF' register for a date the user
 * picks. A00 looks up the register, asks for the date, loads the EUR rate from table 2 for that
 * date, and stops if there is no rate or a document for that date, year and month already exists.
 * It then disables two ks_dekret triggers and reads every sheet row. Rows dated on the chosen day
 * create the document header once and add four postings each. A finally block re-enables the
 * triggers and closes the workbook.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public partial class XTBTRF: AlgorBase
    {
        public void A00()
        {
            // TSd[0] (id) keys the duplicate check and the header's id_sl_sd; TSd[1] (koszty) is
            // copied into the header.
            SqlSetCommand(" SELECT id, koszty, numrm FROM sl_sd WHERE rok=:_r AND ksiegi=:_k AND sd='TRF' ", 0);
            SqlAddParameter("_k", k);
            SqlAddParameter("_r", r);
            SqlOpenQuery();
            TSd = ReadSelect();

            SqlSetCommand(" SELECT now()::date ", 0);
            SqlOpenQuery();
            TData = ReadSelect();
            data = TData[0];
            // The picker starts at the database's current date; "Cancel" or an empty answer aborts
            // before anything is changed.
            data = MyInputBox( "DateTimePicker","Wprowadź datę transakcji",ToString(data),"");

            if( data == "Cancel" || IsEmpty(data) ) return;

            data = ToDateTime(data);

            s2 =  "";
            // Only a rate dated exactly on the chosen day from table 2 is accepted, and LIMIT 1
            // picks one row if there are several; TKurs holds id, date, table number and rate at
            // indexes 0–3.
            sk = @"
            			SELECT id_ks_waluta, data_kurs, nr_tabeli, kurs
            			FROM ks_waluta w
            			JOIN ks_waluta_kurs k ON k.id_ks_waluta = w.id
            			AND w.symbw = 'EUR' AND nr_tabeli=2 AND data_kurs = :dat
            			LIMIT 1
            		";

            SqlSetCommand( sk );
            SqlAddParameter("dat", data  );
            SqlOpenQuery();
            TKurs = ReadSelect();
            if(!IsSelect) { ShowM("Brak zadeklarowanego kursu waluty!"); return; }
            SqlSetCommand(" SELECT id FROM ks_velsavik WHERE id_sl_sd=:idsd AND d_dowodu=:dat and rok=:_r and mc=:_m ",0);
            SqlAddParameter("idsd", TSd[0]);
            SqlAddParameter("dat", data);
            SqlAddParameter("_r", r);
            SqlAddParameter("_m", m);
            SqlOpenQuery();
            TSel = ReadSelect();
            if(IsSelect) { ShowM("Dokument o podanej dacie już istnieje, import anulowany!", "Księgowość"); return; }

            // Both triggers stay off for the whole import; every later exit turns them back on,
            // either explicitly on file failure or in the finally block.
            SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER wzornik ",0);
            SqlOpenDml();
            SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER zzzarch_ks_dekret ",0);
            SqlOpenDml();

            // v holds up to 16 cells of the current row, zero-based, so v[9] is sheet column 10
            // and v[15] is column 16.
            v = Tabl(new object[16]);
            TVelsavikId = Tabl(0);

            XlsOpen();
            // Column 10 is read as a date so that v[9] can be compared with data, and columns 11
            // and 16 are read as numbers so that v[15] can be used as an amount.
            XlsSetDateColumns("10");
            XlsSetNumberColumns("11,16");
            kolumny = XlsColumnCount();
            rekordy = XlsRowCount();
            // A count of -1 means the workbook did not open; this happens before the try block, so
            // the triggers are restored here by hand.
            if(kolumny==-1 || rekordy == -1)
            {
                SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ",0);
                SqlOpenDml();
                SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ",0);
                SqlOpenDml();
                ShowM("Plik nie został otworzony, import został anulowany!", "Import");
                return;
            }

            try
            {
            // gl makes sure the header is created only for the first matching row; lp numbers each
            // row's group of postings from 1. If no row matches, nothing is inserted, but the
            // completion message is still shown.
            gl = 1;
            lp = 1;

            for( int i=1; i<=rekordy; i++)
            {
                ProgressStart();
                for( int n=1; n<=kolumny && n<=16; n++)
                {
                    dane = XlsRead(i,n);
                    v[n-1] = dane;

                }
                // Rows with any other date in column 10 are skipped.
                if( v[9] == data )
                {
                    if(gl==1)
                    {
                        // The id is taken from the sequence before the insert so that the same
                        // value can be bound as id_ks_velsavik in every posting.
                        SqlSetCommand(" SELECT nextval('ks_velsavik_id_seq') ",0);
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

                    // The contractor number is left-padded to six digits, for example 42 becomes
                    // 000042. If there is no match, TKontr falls back to Tabl("null").
                    sk =@"
            					SELECT kp.id
            					FROM kontr_perso kp
            					JOIN kontr k ON k.id = kp.id_kontr AND k.nr_kontr =lpad(:nrkontr,6,'0')
            				";

                    SqlSetCommand(sk);
                    SqlAddParameter("nrkontr", v[1]);
                    SqlOpenQuery();
                    TKontr= ReadSelect();
                    if(!IsSelect) { TKontr = Tabl("null"); }

                    // The instrument name in column 7 is matched case-insensitively within this
                    // year's INST analytics, and its kods becomes the suffix of the posting
                    // accounts. A missing instrument only shows a message; the import goes on with
                    // the "null" fallback.
                    si =@"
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
                    if(!IsSelect) { ShowM("Brak instrumentu "+v[6],"Księgowość",0,0); TIns = Tabl("null"); }

                    // A positive amount gives four postings sharing one lp, with oper alternating
                    // 1 and 2: 2090601+code against 25506, then 7490601+code against 2090601+code.
                    // kwota is the amount times the rate, and kwotaw is the original amount; for
                    // example, 100 at 4.30 gives 430 and 100.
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
                        SqlAddParameter("kon", "2090601" + TIns[0]);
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

                        // This runs the same INSERT again and re-binds only _lp, oper and kon, so
                        // the other bindings set above are expected to carry over to the repeated
                        // executions.
                        SqlAddParameter("_lp", lp);
                        SqlAddParameter("oper", 2);
                        SqlAddParameter("kon", "25506");
                        SqlOpenDml();

                        SqlAddParameter("_lp", lp);
                        SqlAddParameter("oper", 1);
                        SqlAddParameter("kon", "7490601" + TIns[0]);
                        SqlOpenDml();

                        SqlAddParameter("_lp", lp);
                        SqlAddParameter("oper", 2);
                        SqlAddParameter("kon", "2090601" + TIns[0]);
                        SqlOpenDml();
                        // lp advances once for each imported row, not once for each posting.
                        lp+=1;
                    }
                    else
                    {

                        // A negative amount is made positive before binding, so both kwota and
                        // kwotaw are stored as positive values. An amount of exactly zero matches
                        // neither branch and writes no postings.
                        if(v[15] < 0.0)
                        {
                            v[15] = -v[15];
                            s2 = @"
            						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
            						d_vat, nr_dowodu, opis, zlepr, id_kontr_perso, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw)
            						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, abs(:kwot), :dat, :dat, :dat, :nr_velsavik, :op, 'K',
            						:id_kp, :id_kurs, :dat_kurs, :nr_tab, :kur, :kww )
            					";
                            // This mirrors the positive case with the sides swapped: 25506 against
                            // 2090601+code, then 2090601+code against 7590601+code.
                            SqlSetCommand(s2);
                            SqlAddParameter("iddow", TVelsavikId[0]);
                            SqlAddParameter("_lp", lp);
                            SqlAddParameter("oper", 1);
                            SqlAddParameter("_r", r);
                            SqlAddParameter("_k", k);
                            SqlAddParameter("kon", "25506");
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
                            SqlAddParameter("kon", "2090601" + TIns[0]);
                            SqlOpenDml();

                            SqlAddParameter("_lp", lp);
                            SqlAddParameter("oper", 1);
                            SqlAddParameter("kon", "2090601" + TIns[0]);
                            SqlOpenDml();

                            SqlAddParameter("_lp", lp);
                            SqlAddParameter("oper", 2);
                            SqlAddParameter("kon", "7590601" + TIns[0]);
                            SqlOpenDml();
                            lp+=1;
                        }

                    }
                }
            }
            }
            finally
            {
            // The triggers are restored, progress is stopped and the workbook is closed even if an
            // insert throws; the completion message after this block appears only when no
            // exception escaped.
            SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ",0);
            SqlOpenDml();
            SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ",0);
            SqlOpenDml();
            ProgressStop();

            XlsClose();
            }
            ShowM("Import zakończony.","Księgowość" );
        }
    }
}
