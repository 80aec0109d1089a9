/*
 * Prepares and starts a report run that can also create accounting entries. It first fills empty
 * inputs with defaults. It then asks the database for two reporting periods: one for module S1 and
 * one for F1 with the chosen ledger. If dekret is set, it checks the company lock and the F1
 * archive permission to decide whether booking may go ahead (tn). When it may, it keeps the SQL
 * that numbers and inserts ks_velsavik and ks_dekret rows. It runs the algorithm, sorts and shows
 * the grid, and when tn holds, warns about notes that already exist for each selected id_sl_sd.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StNotaks 
{
	public partial class STNOTAKS:ReportBase
	{
	    public void A00()
	    {
		#line 29
		// idf is read once here and later picks the cumulation table layout for the "ZUP" firm.
		idf = IdFirm();
		#line 30
		_ksiegi = ksiegi;
		#line 31
		d_ksi = Data();
		#line 33
		// Each empty input gets a default: rodz, sk and sd fall back to false, nrinw and typ to an
		// empty string, and r_dekr to true. r_dekr is then passed to FormatDruk as the p01 format.
		rodz = (IsEmpty(rodz) ? false : rodz);
		#line 34
		nrinw = (IsEmpty(nrinw) ? "" : nrinw);
		#line 35
		typ = (IsEmpty(typ) ? "" : typ);
		#line 36
		sk = (IsEmpty(sk) ? false : sk);
		#line 37
		sd = (IsEmpty(sd) ? false : sd);
		#line 38
		sp = (IsEmpty(sp) ? false : sp);
		#line 39
		r_dekr = (IsEmpty(r_dekr) ? true : r_dekr);
		//------------------------------------------------
		#line 40
		FormatDruk("p01",(r_dekr));
		//------------------------------------------------
		#line 48
		arok_kal = rokKala;
		#line 49
		amc_kal = mcKala;
		#line 50
		// The two functions turn the calendar year and month into the S1 period; ReadSelect
		// returns the month at index 0 and the year at index 1.
		SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar) ");
		//------------------------------------------------
		#line 52
		SqlAddParameter("_rok",(rokKala));
		//------------------------------------------------
		#line 53
		SqlAddParameter("_mc",(mcKala));
		//------------------------------------------------
		#line 55
		SqlOpenQuery(2,null);
		#line 56
		TROK1 = (Object[])ReadSelect(2);
		#line 57
		arok = ToInt(TROK1[1]);
		#line 58
		amc = ToInt(TROK1[0]);
		#line 62
		// TROK1 is reused, so the S1 values must already be copied into arok and amc before this
		// query overwrites it. The F1 variant also takes the ledger number.
		SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_k::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_k::int2) ");
		//------------------------------------------------
		#line 64
		SqlAddParameter("_rok",(rokKala));
		//------------------------------------------------
		#line 65
		SqlAddParameter("_mc",(mcKala));
		//------------------------------------------------
		#line 66
		SqlAddParameter("_k",(_ksiegi));
		//------------------------------------------------
		#line 68
		SqlOpenQuery(2,null);
		#line 69
		TROK1 = (Object[])ReadSelect(2);
		#line 70
		arok_f = ToInt(TROK1[1]);
		#line 71
		amc_f = ToInt(TROK1[0]);
		//-------------------------------------------------
		#line 77
		tn = false;
		#line 78
		// The lock and permission checks below run only when dekret is non-empty; otherwise tn
		// stays false and nothing is booked.
		if (!IsEmpty(dekret))
		{
			#line 80
			// The query is true when three things hold. The calendar period must not be later than
			// the firm's lock period; for example, (2024, 3) <= (2024, 5) is locked. '0' must
			// match the start of bloka_konto, and the current user must not match bloka_user. Each
			// part is coalesced to false, so missing lock data counts as not locked.
			SqlSetCommand(" (select coalesce((:a_rok_kal,abs(:a_mc_kal))<=(bloka_rok,abs(bloka_mc)),false)  and coalesce('0'~('^'||bloka_konto),false)  and  not current_user~coalesce(bloka_user,'') from firma  limit 1)");
			//-------------------------------------------------
			#line 83
			SqlAddParameter("a_rok_kal",(rokKala));
			//-------------------------------------------------
			#line 84
			SqlAddParameter("a_mc_kal",(mcKala));
			//-------------------------------------------------
			#line 86
			SqlOpenQuery(3,null);
			#line 87
			TN = (Object[])ReadSelect(3);
			#line 91
			// The query is negated, so a true result means archive access for that period is
			// refused.
			SqlSetCommand(" select not public.rmkal_archiw_dop('S1'::text,:a_rok_kal::smallint,:a_mc_kal::smallint,:_ksiegi::smallint,current_user::character varying)");
			//-------------------------------------------------
			#line 92
			SqlAddParameter("a_rok_kal",(rokKala));
			//-------------------------------------------------
			#line 93
			SqlAddParameter("a_mc_kal",(mcKala));
			//-------------------------------------------------
			#line 94
			SqlAddParameter("_ksiegi",(_ksiegi));
			//-------------------------------------------------
			#line 96
			SqlOpenQuery(3,null);
			#line 97
			TNmag = (Object[])ReadSelect(3);
			#line 102
			SqlSetCommand(" select not public.rmkal_archiw_dop('F1'::text,:a_rok_kal::smallint,:a_mc_kal::smallint,:_ksiegi::smallint,current_user::character varying) ");
			//-------------------------------------------------
			#line 104
			SqlAddParameter("a_rok_kal",(rokKala));
			//-------------------------------------------------
			#line 105
			SqlAddParameter("a_mc_kal",(mcKala));
			//-------------------------------------------------
			#line 106
			SqlAddParameter("_ksiegi",(_ksiegi));
			//-------------------------------------------------
			#line 108
			SqlOpenQuery(3,null);
			#line 109
			// Booking is allowed (tn) only when the F1 result is true, dekret is true, and the
			// firm lock query returned false.
			TNksieg = (Object[])ReadSelect(3);
			//-------------------------------------------------
			#line 112
			tn = (TNksieg[0] && ToBool(dekret)) 
			      && !TN[0];
			//-------------------------------------------------
			#line 146
			if (ToBool(dekret) && tn==false)
				ShowM("Księgowanie jest zablokowane","Komunikat",0,2);
			#line 172
			// These SQL texts are only stored here; they are run later with the parameters they
			// name.
			if (tn)
			{
				#line 174
				// The query gets a new id from the sequence and the next document number. With
				// numrm 'R', numbering restarts each year and ledger; with 'M', it also restarts
				// each month. For any other numrm the join matches nothing, so the number is 1. If
				// existing numbers are 1..7, the result is 8.
				s1_ksdow= @"
            	select nextval('ks_velsavik_id_seq') as id_ks_velsavik, max(coalesce(ndowo,0))+1  AS ndowo , sd.koszty as koszty, sd.id_ks_oddzial as id_ks_oddzial
            	from (
                   	select koszty,numrm,id_ks_oddzial
                   	from sl_sd
                   	where rok=:a_rok and id=:_id_sl_sd
                 	) sd
            	left join ks_velsavik ks on ks.id_sl_sd=:_id_sl_sd  AND CASE WHEN sd.numrm = 'R' THEN ks.rok = :a_rok and ks.ksiegi=:_ksiegi
            		                                              WHEN sd.numrm = 'M' THEN ks.rok = :a_rok and ks.ksiegi=:_ksiegi AND ks.mc = :a_mc
                                                               END
            	GROUP BY sd.koszty, sd.id_ks_oddzial
              	   ";
				#line 185
				// The header row is inserted with lporz 0 and status 1.
				s2_ksdow= @"
                     insert into ks_velsavik (  id,         rok,  mc,  rok_kal,  mc_kal,ksiegi,  id_ks_oddzial,  id_sl_sd,  ndowo, lporz,  nr_dowodu,  d_dowodu,  d_sprzedazy,  opis,  koszty, status )
                                  Values( :id_ks_velsavik, :_rok, :_mc, :_rok_kal, :_mc_kal,:_ksiegi, :id_ks_oddzial, :id_sl_sd, :ndowo, 0,     :nr_dowodu, :d_dowodu, :d_sprzedazy, :opis, :koszty, 1      )
                             ";
				#line 188
				// konto is cut to its first 16 characters. Every posting line is stored as
				// on-balance (poza_bil FALSE) with status 1.
				s2_dekret= @"
                              INSERT INTO ks_dekret (
                                                      id_ks_velsavik, rok, mc, rok_kal, mc_kal, id_ks_oddzial,
                                                      id_sl_sd,  ndowo,  lporz,
                                                      nr_dowodu, d_dowodu, d_sprzedazy, opis,
                                                      opera,konto, kwota, sub1, poza_bil, status
                                                    )
                                             VALUES (
                                                      :id_ks_velsavik, :_rok, :_mc, :rok_kal, :mc_kal, :id_ks_oddzial,
                                                      :id_sl_sd,  :ndowo, :lporz,
                                                      :nr_dowodu, :d_dowodu, :d_sprzedazy, :opis,
                                                      :opera, substring( :konto for 16), :kwota, :sub1, FALSE, 1
                                                    )
                             ";
			}
		}
		#line 207
		// The order matters: selection is flagged before the algorithm runs, and the header is
		// produced afterwards.
		selekcja = true;
		#line 211
		RunAlgor(raportShort,90);
		#line 212
		Header(raportShort,91);
		//-------------------------------------------------
		#line 214
		fl_del = false;
		#line 215
		// From here on, the running counters and Wn/Ma sums start at zero for this run.
		licznik = 1;
		#line 216
		d0 = "<><>";
		#line 217
		r_pln = 0m;
		#line 218
		r_wal = 0m;
		#line 219
		keyT = "Q";
		#line 220
		tt = SqlZerujT(tt);
		#line 222
		rr_wn = 0m;
		#line 223
		rr_ma = 0m;
		#line 224
		rr_wnpb = 0m;
		#line 225
		rr_mapb = 0m;
		#line 226
		kosztkw = 0;
		#line 227
		kosztid = 0;
		#line 228
		kosztidold = 0;
		#line 229
		ndowo = 0;
		#line 230
		// data becomes the last day of the calendar month; for example, February in a leap year
		// gives day 29.
		aday = DaysInMonth( arok_kal, amc_kal );
		#line 231
		data = Data( arok_kal, amc_kal, aday );
		#line 232
		// Both branches use the same sort order. Only the third argument of the cumulation table
		// differs: 3 for "ZUP" and 2 otherwise.
		if (idf == "ZUP")
		{
			//--------------------------------------------------------//
			#line 234
			TOrder = Tabl(34,33);
			#line 235
			TKumul = Tabl(37,17,3,1);
		}
		else
		{
			#line 238
			TOrder = Tabl(34,33);
			#line 239
			TKumul = Tabl(37,17,2,1);
		}
		//--------------------------------------------------------//
		#line 241
		SqlSorti(5,"ts",TOrder,TKumul);
		#line 242
		GridRefreshForm("Księgowość","KR01");
		//-------------------------------------------------
		#line 244
		if (tn)
		{
			#line 246
			// The loop walks the "DTVIDSD" entries by position, 1 to count, and reads each key and
			// its row.
			dtvil = DTVCount("DTVIDSD");
			#line 257
			for(int by=1;by<=dtvil;by++)
			{
				#line 250
				// IDSD[1] holds the id_sl_sd that is bound as a bigint parameter below.
				keyV = DTVReadKeyV("DTVIDSD",by);
				#line 251
				IDSD = DTVTabl("DTVIDSD",keyV);
				//-------------------------------------------------
				#line 253
				SqlSetCommand("select comma_concat(s.sd||'/'||d.ndowo order by s.sd,d.ndowo) from ks_velsavik d left join sl_sd s on s.id=d.id_sl_sd where d.rok=:r and d.mc=:m and d.ksiegi=:k and d.id_sl_sd=:sd::bigint and d.status<>3");
				//-------------------------------------------------
				#line 254
				SqlAddParameter("r",(arok_f));
				//-------------------------------------------------
				#line 255
				SqlAddParameter("m",(amc_f));
				//-------------------------------------------------
				#line 256
				SqlAddParameter("k",(_ksiegi));
				//-------------------------------------------------
				#line 257
				SqlAddParameterT<long>("sd",(IDSD[1]));
				//-------------------------------------------------
				#line 258
				SqlOpenQuery(26,null);
				#line 259
				D = (Object[])ReadSelect(26);
				#line 260
				// The query concatenates "sd/ndowo" pairs for notes in the F1 period and ledger,
				// skipping status 3. A message appears only when a row was read and the
				// concatenated list is non-empty.
				if (IsSelect)
				{
					#line 262
					if (!IsEmpty(D[0]))
					{
						#line 264
						ShowM("Nota księgowa jest niezgodna  na dokumentach "+ToString(D[0]),"Komunikat",0,2);
					}
				}
			}
			#line 271
			// The DTV is removed after the loop, so its entries are checked only once per run.
			DTVRemove("DTVIDSD");
		}
	    }
	}
}
