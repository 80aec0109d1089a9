/*
 * Imports a spreadsheet workbook into accounting postings for one transaction date that the user
 * picks. A00 checks that date against the current calculation month, switches off two ks_dekret
 * triggers, and walks each sheet row by row. Each row whose date column matches is packed into tab
 * and sent to modulf1.lorrorix_cfd_dekret. The document id that comes back joins later rows to the
 * same document. After each sheet, the account 209 balance of that document is checked, and the
 * triggers are switched back on in the finally block.
 */
using System.Windows.Forms;

using System.Linq;
using QualaTro.Algor;



namespace QualaTro.Algor.F1.ExcelLorrorix

{
    public partial class XTBCFD : AlgorBase
    {
		/// <summary>
		/// Imports every sheet of the open workbook for one user-chosen date, posting each sheet
		/// through modulf1.lorrorix_cfd_dekret and checking the result per sheet.
		/// </summary>
		public void A00()
		{
			  SqlSetCommand(@" SELECT now()::date ");
			  SqlOpenQuery();
			  TData = ReadSelect();
			  
			  // Today's database date becomes the default shown in the date picker.
			  data=TData[0];
			  
			  
			  data = MyInputBox( "DateTimePicker","Wprowadź datę transakcji",ToString(data),"");
			  
			  
			// Returning here happens before the triggers are disabled, so there is nothing to
			// restore.
			if (data=="Cancel" || IsEmpty(data))
			return;
			
			 data = ToDateTime(data);
			 
			 SqlSetCommand(@"select extract(year from :_dt::date)::int2,extract(month from :_dt::date)::int2");
  		     SqlAddParameter("_dt",data);
  		     
  		     SqlOpenQuery(1);
			
			 var okres = ReadSelect(1);
			 
			 
			// The month must match rk and mk only when RMKalArchiw returns false; otherwise a date
			// in any month is accepted.
			if (!RMKalArchiw("F1",okres[0],okres[1]))
			{
			 if (okres[0]!=rk || okres[1]!=mk)
			 {
			 ShowM("Import anulowany \nData kursu musi być zgodna z aktualnie wybranym miesiącem obliczeniowym " + MiesiacRok(mk,rk),"Data kursu "+ToString(data),0,2);
		     return;
			 }
			}
			
			
			
			 // These two triggers stay disabled for the whole import and are re-enabled after
			 // the sheet loop, also when the import ends early.
			 SqlSetCommand(@" ALTER TABLE ks_dekret DISABLE TRIGGER wzornik " );
			 SqlOpenDml();
			 SqlSetCommand(@" ALTER TABLE ks_dekret DISABLE TRIGGER zzzarch_ks_dekret " );
			 SqlOpenDml();
			  // v holds the 18 cells of the current row; column kol is stored at index kol-1.
			  v = Tabl(new object[18]);
			  
			  XlsOpen();
			  
			  arkusze = XlsSheet() ;
			  
			  il_arkusze =  arkusze-1;
			  ProgressStart();
			try
			{
			// Sheets are numbered from 0, so the last index is the sheet count minus one.
			for (int sm = 0; sm <= il_arkusze; sm ++)
			{
             XlsSheet(sm);
			 
			 arkusze_name = XlsSheetName(sm);
			 
			 var tytul = "Import "+arkusze_name + " z dnia "+ToString(data);
			 
			 ShowM("Importuj arkusz "+arkusze_name,tytul,0);
			 
			XlsSetDateColumns("10");
            XlsSetNumberColumns("11,12,15,16");

			
            kolumny = XlsColumnCount();
            rekordy = XlsRowCount();

            // This return is inside the try block, so the finally block still re-enables the
            // triggers and closes the workbook.
            if (kolumny==-1 && rekordy==-1)
            {

				ShowM("Plik nie został otworzony, import anulowany!",tytul,0);
               return;
					

            }
			
			// gl, idVelsavik and blad are reset for each sheet, so every sheet looks up its rate
			// once and starts a new document.
			gl=1;
            lp = 1;
			string idVelsavik = "0";
			blad = false;

            for (int w = 1; w <= rekordy; w ++)
            {
                for (int kol = 1 ; kol <= 18  ; kol++)
                {
                    dane = XlsRead(w, kol);
					v[kol-1]= dane;
					

				}

				
				
				// v[9] is column 10, which is read as a date; rows with any other date are skipped
				// without a message.
				if (v[9] == data)
				{
				 if (gl == 1)
				 {
					sk = @"  
            						SELECT id_ks_waluta, data_kurs, nr_tabeli, kurs,w.przelicznik
            								FROM ks_waluta w
            							JOIN ks_waluta_kurs k ON k.id_ks_waluta = w.id
            							AND w.symbw = :symb AND nr_tabeli=2 AND data_kurs = :dat
            								LIMIT 1
            						";
					SqlSetCommand(sk);
					SqlAddParameter("dat",data);
					// v[16], column 17, holds the currency symbol used for the rate lookup.
					SqlAddParameterT<string>("symb",v[16]);
					SqlOpenQuery();
					TKurs = ReadSelect();


					// When no rate exists for that date, PLZ gets a 1.00 rate inserted and the
					// same query is run again. PLN uses a literal row with rate "0" and factor
					// "1". Any other currency stops the sheet.
					if (!IsSelect)
					{
					if (v[16] == "PLZ")
					{
						s9 = @" 
            					 insert into ks_waluta_kurs ( id,                    id_ks_waluta,                                  data_kurs,  nr_tabeli, kurs )
            					                      values( nextval('ks_waluta_kurs_id_seq'), (select id from ks_waluta where symbw='PLZ' limit 1 ), :dat,       2,         1.00 );
            					                ";
						SqlSetCommand(s9);
						
					SqlAddParameter("dat",data);
            		SqlOpenDml();
            		
					SqlSetCommand(sk);
					SqlAddParameter("dat",data);
					SqlAddParameterT<string>("symb",v[16]);
					SqlOpenQuery();
					TKurs = ReadSelect();


					}
					else
					{
						if (v[16] == "PLN")
						{
							TKurs = Tabl("null","null","null","0","1");
						}
						else
						{
							 ShowM("Brak zadeklarowanego kursu waluty " + v[16] + " !",tytul,0,2);
							 
							  
							  // Setting rekordy to 0 ends the row loop after this row, since w <=
							  // rekordy then fails. Later sheets are still processed.
							  rekordy = 0;
							  blad = true;
						}
					}
					}
					gl=0;
				 }
				


                if (!blad)
                {
				// idVelsavik starts at "0" and is then passed back as the document id returned by the
				// first successful row, so later rows of the sheet join the same document.
				tab = Tabl(idVelsavik,lp,r,m,k,data,TKurs[0],TKurs[2],TKurs[3],v[0],v[1],v[6],v[11],v[14],v[15],v[16],v[17]
				   ,v[5],TKurs[4]);
				   
				// tab is filled just before A70 runs, and dane_do_insertu is sent right after it.
				A70();
					
					
					SqlSetCommand(@"select modulf1.lorrorix_cfd_dekret(:str::text)");
					SqlAddParameter("str",dane_do_insertu);
					SqlOpenQuery();
					KOM = ReadSelect();
					
					

					if (!IsSelect)
					{
						
						 ShowM("Błąd  w rekordzie "+ ToString(v[0]),tytul,0,3);
						 
						  
						  rekordy = 0;
						  blad = true;
						  
						
					}
					else
					{
						// A positive result is the document id. The values -2, -1 and -3 stop the
						// sheet with their own message. Any other result leaves the loop running.
						if(ToInt(KOM[0])>0) 
				  {
						idVelsavik = KOM[0];
				  }
					   else
					   
					   if (KOM[0]=="-2")
                       {
                         
						 ShowM("Dokument  z podaną datą i oddziałem już istnieje, import anulowany!",tytul,0,2);
						 
						  
						  rekordy = 0;
						  blad = true;
                       
                       }
					   else
					   
					   if (KOM[0]=="-1")
                       {
                          
						 ShowM("Zadeklarowany symbol dowodu dla importu z tego oddzialu\n nie istnieje w słowniku dowodów księgowych!",tytul,0,2);
						 
						  
						  rekordy = 0;
						  blad = true;
                       
                       }
					   else
					   
					   if (KOM[0]=="-3")
                       {
                          
						 ShowM("Brak deklaracji dla tego wczytania!",tytul,0,2);
						 
						  
						  rekordy = 0;
						  blad = true;
                       
                       }
					   else if (KOM[0]=="")
                       {
                          
						 // blad is not set here, so the rows after this one are still posted.
						 ShowM("Błąd w excelu!","Bład",0,2);
                       
                       }
						  
					}
                }
				}





            }

			if (idVelsavik != "0")
				{
				 // Amounts on accounts starting with 209 are added for opera 1 and 3 and
				 // subtracted for 2 and 4. For example, 100 with opera 1 and 60 with opera 2 give
				 // 40, which triggers the warning.
				 k1 = @"	select
								 coalesce(sum(case when   konto~'^209' and opera=1 then kwota
											   when   konto~'^209' and opera=3 then kwota
											   when   konto~'^209' and opera=2 then -kwota
											 	   when   konto~'^209' and opera=4 then -kwota
											    else
													 0
											    end),0),max(ndowo),max(sd)
										from ks_dekret d where id_ks_velsavik=:_id::bigint

										";
				
				SqlSetCommand(k1);
				SqlAddParameter("_id",idVelsavik);
				SqlOpenQuery();



				SAL=ReadSelect();

					 if (SAL[0]!=0)
					 {
						
						
					 ShowM("Uwaga! \nWczytany dokument " + ToString(SAL[2])+" o numerze "+ToString(SAL[1])+ " posiada na koncie 209 saldo różne od zera \n Sprawdź!",tytul,0,2);
						
					 }
				}
					   
               if (!blad)
               {
			   // SAL is read only when idVelsavik is not "0", so this branch depends on the balance
			   // query above having run.
			   if (idVelsavik != "0")
			   ShowM("Import zakończony \n Wygenerowano dokument " + ToString(SAL[2])+" o numerze "+ToString(SAL[1]),tytul,0);
			   else
			   ShowM("Import zakończony \n Nie wygenerowano żadnego dokumentu",tytul,0);
               }
			   
			   
			        
			} // for arkusze
			}
			finally
			{
				 
				 
				 // These steps run on normal completion, on an early return and on an exception.
				 SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik " );
			     SqlOpenDml();
			     SqlSetCommand(@" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret " );
			     SqlOpenDml();
			     ProgressStop();
                 XlsClose();
			}
            }

    }

}
