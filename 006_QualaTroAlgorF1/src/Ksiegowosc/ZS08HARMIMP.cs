/*
 * Loads spreadsheet rows into schedule records for the id in the master grid's "id" field. A00
 * works with ks_umowy_harm and calls A10, and A01 works with ks_umowy_poz_harm and calls A11. Each
 * of these first counts the rows already stored for that id, asks before deleting them, then loads
 * the sheet and refreshes its grid. A10 and A11 take the id from the shared field T, so A00 or A01
 * must set T before they run.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.F1.Ksiegowosc
{ 
    public class ZS08HARMIMP:AlgorBase
    {
        //Import Harmonogramu
        public void A00()
        {
            // T[0] stays in the shared field after this method, because A10 reads it again for
            // every row it stores.
            T = ReadFieldMaster("id");
                 
            SqlSetCommand("SELECT count(1) FROM ks_umowy_harm WHERE id_ks_umowy=:_id", 0);
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery(0);
            // COU[0] is the number of rows already stored in ks_umowy_harm for this id.
            COU = ReadSelect(0);
            //---Komunikat about full import
            if (COU[0] > 0)
            { 
                // Only a reply of 6 clears and reloads; any other reply shows a cancel message and
                // returns before the grid refresh.
                y= ShowM("Istnieje już wczytany harmonogram czy wczytać ponownie ?", "Księgowość", 4, 1);
                if (y== 6)
                {     
                    // The old rows are deleted before A10 runs, so the import replaces them rather
                    // than adding to them.
                    SqlSetCommand("DELETE FROM ks_umowy_harm WHERE id_ks_umowy=:_id", 0);
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenDml();
                    A10();
                    
                }
                else
                {
                    ShowM("Wczytanie anulowane!", "Księgowość", 0, 2);
                    return;
                }
                
            }
            else
            {
                A10();
               
            }
            GridRefresh("ZS08HARM");
        }



        //Import Harmonogramu
        public void A01()
        {
            // Same flow as A00, but keyed on id_ks_umowy_poz in ks_umowy_poz_harm, loading through
            // A11 and refreshing ZS08SHARM.
            T = ReadFieldMaster("id");
                 
            SqlSetCommand(" SELECT count(1) FROM ks_umowy_poz_harm WHERE id_ks_umowy_poz=:_id", 0);
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery(0);
            COU = ReadSelect(0);
            //---Komunikat about full import
            if (COU[0] > 0)
            { 
                y= ShowM("Istnieje już wczytany harmonogram czy wczytać ponownie ?", "Księgowość", 4, 1);
                if (y== 6)
                {     
                    SqlSetCommand("DELETE FROM ks_umowy_poz_harm WHERE id_ks_umowy_poz=:_id", 0);
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenDml();
                    A11();
                }
                else
                {
                    ShowM("Wczytanie anulowane!", "Księgowość", 0, 2);
                    return;
                }
                
            }
            else
            {
                A11();    
            }
            GridRefresh("ZS08SHARM");
        }




        public void A10()
        {

		    // Reads eight cells from every row, from 1 to rekordy, whatever the sheet's column
		    // count; kolumny is set but not used here.
		    XlsOpen(0);
            v = Tabl(new object[8]);
			kolumny = XlsColumnCount();
            rekordy = XlsRowCount();


            for (int r = 1; r <= rekordy; r++)
            {
			    ProgressStart();
				for (int k = 1; k <= 8; k++)
                {
                    dane = XlsRead(r, k);
				    v[k-1] = dane;
				}  
                // A row is stored only when its first cell is filled and its second is neither
                // empty nor the exact text "0" or "0.00". The test compares strings, so a zero
                // written another way, such as "0.0", still passes.
                if (!IsEmpty(v[0])){
                    if (!IsEmpty(v[1])){
                        if (ToString(v[1])!="0" ){ 
                            if (ToString(v[1])!="0.00"){       
                        
						        // Only the first three cells are sent, with the id; the last
						        // argument is 0 here and 1 in A11.
						        SqlSetCommand(" SELECT smg_umowy_harm_add(:_id_um,:v0,:v1,:v2,0::smallint)", 0);
						        SqlAddParameterT<long>("_id_um", T[0]);
                                if (IsEmpty(v[0])) SqlAddParameterT<string>("v0", "%");
                                else SqlAddParameterT<string>("v0", v[0]);
                                if (IsEmpty(v[1])) SqlAddParameterT<string>("v1", "%");
                                else SqlAddParameterT<string>("v1", v[1]);
                                // An empty third cell is sent as "%"; the checks above make the
                                // same fallback for v[0] and v[1] unreachable.
                                if (IsEmpty(v[2])) SqlAddParameterT<string>("v2", "%");
                                else SqlAddParameterT<string>("v2", v[2]);
                                SqlOpenDml();
                    
                            }
                        }
                    }
                }
            }
 
            XlsClose();
            ProgressStop();
			ShowM("Wczytywanie zakończone.", "Komunikat", 0, 0);
  
            }



            public void A11()
        {

		    XlsOpen(0);
            v = Tabl(new object[6]);
			kolumny = XlsColumnCount();
            rekordy = XlsRowCount();


            for (int r = 1; r <= rekordy; r++)
            {
			    ProgressStart();
				// Stops at whichever is smaller, the sheet's column count or 6. Slots past that
				// are not rewritten, so they keep values from the previous row, though only v[0]
				// to v[2] are used.
				for (int k = 1; k <= kolumny && k <= 6; k++)
                {
                    dane = XlsRead(r, k);
				    v[k-1] = dane;
				}  
                if (!IsEmpty(v[0])){
                    if (!IsEmpty(v[1])){
                        if (ToString(v[1])!="0" ){ 
                            if (ToString(v[1])!="0.00"){       
                        
						        // Apart from passing 1 instead of 0, the row filter and the insert
						        // match A10.
						        SqlSetCommand(" SELECT smg_umowy_harm_add(:_id_um,:v0,:v1,:v2,1::smallint)", 0);
						        SqlAddParameterT<long>("_id_um", T[0]);
                                if (IsEmpty(v[0])) SqlAddParameterT<string>("v0", "%");
                                else SqlAddParameterT<string>("v0", v[0]);
                                if (IsEmpty(v[1])) SqlAddParameterT<string>("v1", "%");
                                else SqlAddParameterT<string>("v1", v[1]);
                                if (IsEmpty(v[2])) SqlAddParameterT<string>("v2", "%");
                                else SqlAddParameterT<string>("v2", v[2]);
                                SqlOpenDml();
                    
                            }
                        }
                    }
                }
            }


            XlsClose();
            ProgressStop();
			ShowM("Wczytywanie zakończone.", "Komunikat", 0, 0);
  
            }


    }



 }
