/*
 * Shows grid columns and print buttons that fit the master record's contract type, and saves
 * monthly base values for that type. A01 hides a fixed set of columns and reads the master's
 * kuide. It asks the database for a one-letter category, keeps it in G, and shows only that
 * category's columns and buttons. A09 reads the period and contract fields into D and calls
 * place.harmbza_generate when no ka_harmbza row exists for the _bz year and month. A66 reads both
 * G and D, so it depends on A01 and A09 having run before it.
 */
namespace QualaTro.Algor.P1.AvKadry {
	public class HR11N1E : AlgorBase {
		public void A01() {
			// Every column that depends on the category starts hidden, so each branch below only
			// has to show its own set.
			HideColumn("min",true);
			HideColumn("podchzus",true);
			HideColumn("n_nperiod",true);
			HideColumn("n_nperodz",true);
			HideColumn("ch_podstch",true);
			HideColumn("ch_podstmc",true);
			HideColumn("ch_podstmc_odz",true);
			HideColumn("ch_nperiod",true);
			HideColumn("ch_nperiod_odz",true);
			HideColumn("u_podstur",true);
			HideColumn("u_podstmc",true);
			HideColumn("u_godz",true);
			HideColumn("e_podstmc",true);
			GridRefresh("HR11N1E");
			T = ReadFieldMaster("kuide","id");
    		// The first matching WHEN wins. A kutyp containing C, c, Z or S becomes 'C' even if it
    		// also contains U or E. A U type with typ_u W gives 'U' and with P gives 'P'. Anything
    		// unmatched gives 'N'.
    		s1 = @"
            	SELECT 	case when kutyp ~'C|c|Z|S' then 'C'
            	    		   	when kutyp ~'U' and typ_u='W' then 'U'
            				when kutyp ~'U' and typ_u='P' then 'P'
                  	 		when kutyp ~'E' then 'E'
            	    		else 'N' end
            	FROM ka_kcslow
            	WHERE kuide=:kuide;
            		";
    		SqlSetCommand(s1); SqlAddParameter("kuide",T[0]); 
    		SqlOpenQuery();
    		G=ReadSelect();
    		// For 'N' no branch runs, so all the columns above stay hidden and the three buttons
    		// keep whatever state they had.
    		if (G[0]=="C") {
    			HideColumn("podchzus",false); 
    			HideColumn("ch_podstch",false);
    			HideColumn("ch_podstmc",false);
    			HideColumn("ch_podstmc_odz",false);
    			HideColumn("ch_nperiod",false);
    			HideColumn("ch_nperiod_odz",false);
    			HideColumn("n_nperiod",false);
    			HideColumn("n_nperodz",false);
    			HideButton("BHR11N1PDRU1",false);
    			HideButton("BHR11N1PDRU2",true);
    			HideButton("BHR11N1PDRU3",true);
    		} else if (G[0]=="U") {
    			HideColumn("min",false);
    			HideColumn("u_podstur",false);
    			HideColumn("u_podstmc",false);
    			HideColumn("u_godz",false);
				HideButton("BHR11N1PDRU1",true);
    			HideButton("BHR11N1PDRU2",false);
    			HideButton("BHR11N1PDRU3",true);
    		} else if  (G[0]=="E") {
    			HideColumn("u_podstur",false);
    			HideColumn("e_podstmc",false);
				HideButton("BHR11N1PDRU1",true);
    			HideButton("BHR11N1PDRU2",true);
    			HideButton("BHR11N1PDRU3",false);
    		} else if (G[0]=="P") {
    			HideColumn("min",false);
    			HideColumn("u_podstur",false);
    			HideColumn("u_podstmc",false);
    			HideColumn("u_godz",false);
				HideButton("BHR11N1PDRU1",true);
    			HideButton("BHR11N1PDRU2",true);
    			HideButton("BHR11N1PDRU3",true);
    		}
		}
		
		public void A02() {
			TT=ReadFieldMaster("id");
			GridRefresh("HR11N1",TT[0]);
			GridRefresh("PN01SN1",TT[0]);
		}
		
		public void A06() {
			// A zero year sets result to false.
			T=ReadField2("_rok"); if (T[0]==0) result=false;
		}
		
		public void A09() {
			D=ReadField("_rok","_mc","id_ka_umowy","_rok_bz","_mc_bz");
			// Generation needs both year/month pairs, but the contract id in D[2] is not checked.
			if (!IsEmpty(D[0]) && !IsEmpty(D[1]) && !IsEmpty(D[3]) && !IsEmpty(D[4])) {
				SqlSetCommand(" SELECT id FROM ka_harmbza WHERE (rok,mc,id_ka_umowy)=(:r,:m,:id_ka_umowy) ");
				SqlAddParameter("r",D[3]); SqlAddParameter("m",D[4]); SqlAddParameter("id_ka_umowy",D[2]);
				SqlOpenQuery();
				IS=ReadSelect();
				// Generation runs only when the lookup finds no row, so an existing ka_harmbza row
				// is left as it is.
				if (!IsSelect) {
					SqlSetCommand(" SELECT place.harmbza_generate(:r::smallint,:m::smallint,:id_ka_umowy::bigint) ");
					SqlAddParameter("r",D[3]); SqlAddParameter("m",D[4]); SqlAddParameter("id_ka_umowy",D[2]);
					SqlOpenDml();
				}
			}
		}
		
		// Update pl_podstchor
		
		public void A66() {
			if (G[0]=="C") {
				// The ch_podstch value is written into the mc_podstch column.
				object[] vals=ReadField2("ch_podstch","ch_nperiod","ch_nperiod_odz","ch_podstmc","ch_podstmc_odz");
	    		s2=@"	update pl_podstchor  set mc_podstch=:mc_podstch, ch_nperiod=:ch_nperiod, ch_nperiod_odz=:ch_nperiod_odz, ch_podstmc=:ch_podstmc, ch_podstmc_odz=:ch_podstmc_odz
            			where id_ka_umowy=:id_ka_umowy and rok=:r and mc=:m ";
				SqlSetCommand(s2);
				// Rows are matched on _rok and _mc, not on the _bz pair that A09 uses.
				SqlAddParameter("r",D[0]); SqlAddParameter("m",D[1]); SqlAddParameter("id_ka_umowy",D[2]);
				SqlAddParameter("mc_podstch",vals[0]); SqlAddParameter("ch_nperiod",vals[1]);
				SqlAddParameter("ch_nperiod_odz",vals[2]); SqlAddParameter("ch_podstmc",vals[3]); 
				SqlAddParameter("ch_podstmc_odz",vals[4]);
				SqlOpenDml();
			}
			
			// Update pl_podsturl
			
			if (G[0]=="U") {
    			object[] vals=ReadField2("u_podstmc","u_godz","u_podstur");
    			// u_podstmc goes to kwota_pur, u_godz goes to czas_przep, and u_podstur goes to
    			// mc_podstur.
    			s3=@"	update pl_podsturl set kwota_pur=:kwota_pur, czas_przep=:czas_przep,  mc_podstur=:mc_podstur
            			where id_ka_umowy=:id_ka_umowy and rok=:r and mc=:m ";
				SqlSetCommand(s3);
				SqlAddParameter("r",D[0]); SqlAddParameter("m",D[1]); SqlAddParameter("id_ka_umowy",D[2]);
				SqlAddParameter("kwota_pur",vals[0]); SqlAddParameter("czas_przep",vals[1]);
				SqlAddParameter("mc_podstur",vals[2]);
				SqlOpenDml();
			}
		}
	}
}
