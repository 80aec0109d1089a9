/*
 * Recalculates one copy of a report's position values and prepares the query that later reads them
 * for printing. A90 first reads the company header row into TFirma and zeroes the twelve pwar
 * columns of ks_rap_poz for the current ident and nrkop. It then calls one modulf1 database
 * function, chosen by fl_kal, by whether _id_ks_waluta is positive, and by whether a second period
 * is given. Finally it stores, but does not run, the row query in s1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKoszNadr
{
  public partial class RAPKOSZNADR : ReportBase
     {
     public void A90() {
         // Query slot 0 holds the company row, which is cast to object[].
         SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma "); SqlOpenQuery(0);TFirma = (object[])(ReadSelect(0));
         // coalesce lets a null nrkop match when nrkop is 0.
         u=@"
            	update ks_rap_poz set pwar1=0,pwar2=0,pwar3=0,pwar4=0,pwar5=0,
            			 pwar6=0,pwar7=0,pwar8=0,pwar9=0, pwar10=0,
            			 pwar11=0, pwar12=0
                           where ident=:_ident and coalesce(nrkop,0)=:_nrkop;
            	"; SqlSetCommand(u);
     SqlAddParameter("_ident", ident);
     SqlAddParameter("_nrkop", nrkop);
     SqlOpenDml();
 if (fl_kal)
  {
     // The calendar variant uses p_rokkal and p_mckal in place of p_rok and p_mc.
     SqlSetCommand(@"select modulf1.nrap_poz_obl_kal(:ident::varchar, :nrkop::int, :_rok_kal::int2,:_ksi::int2,:_mc_kal::int2)");
     SqlAddParameter("ident", ident);
     SqlAddParameter("nrkop", nrkop);
     SqlAddParameter("_rok_kal", p_rokkal);
     SqlAddParameter("_ksi", ksiegi);
     SqlAddParameter("_mc_kal", p_mckal);
     SqlOpenDml();
  }
else
  {
	if (_id_ks_waluta>0)
	{
		// A second period is passed only when both values are nonzero, so p_rok2=2023 with p_mc2=0
		// takes the single-period call.
		if ((p_rok2 !=0) && (p_mc2!=0))
	  		{
			SqlSetCommand(@"select modulf1.nrap_poz_obl_wal(:ident::varchar, :nrkop::int, :_rok::int2,:_ksi::int2,:_mc::int2, :_rok2::int2,:_mc2::int2, :_id_ks_waluta::bigint )");
     		SqlAddParameter("_rok2", p_rok2);
     		SqlAddParameter("_mc2", p_mc2);
	  		}
	  else
	  {
      SqlSetCommand(@"select modulf1.nrap_poz_obl_wal(:ident::varchar, :nrkop::int, :_rok::int2,:_ksi::int2,:_mc::int2, :_id_ks_waluta::bigint  )");
	  }
     	// Both currency calls receive the currency id.
     	SqlAddParameter("_id_ks_waluta", _id_ks_waluta);
	}
	else
	  	{
	  	if ((p_rok2!=0) && (p_mc2!=0))
	   	{
		SqlSetCommand(@"select modulf1.nrap_poz_obl(:ident::varchar, :nrkop::int, :_rok::int2,:_ksi::int2,:_mc::int2, :_rok2::int2,:_mc2::int2 )");
     	SqlAddParameter("_rok2", p_rok2);
     	SqlAddParameter("_mc2", p_mc2);
	  	}
	  	else
	  	{
	  	SqlSetCommand(@"select modulf1.nrap_poz_obl(:ident::varchar, :nrkop::int, :_rok::int2,:_ksi::int2,:_mc::int2)");
	  	}
  	}
     	// These parameters are shared by all non-calendar commands and follow whichever command
     	// the branches set.
     	SqlAddParameter("ident", ident);
     	SqlAddParameter("nrkop", nrkop);
     	SqlAddParameter("_rok", p_rok);
     	SqlAddParameter("_ksi", ksiegi);
     	SqlAddParameter("_mc", p_mc);
     	SqlOpenDml();
 }

      // Reads only printable rows of page strona in lp order, with the twelve values packed into
      // one pwar array and a missing pkumul read as '0'.
      s1=@"
                SELECT lp,opis1,pardru1,pardru2,coalesce(font,0),
                       array[pwar1,pwar2,pwar3,pwar4,pwar5,pwar6,pwar7,pwar8,pwar9,pwar10,pwar11,pwar12] as pwar,
                       id as id_ks_rap_poz,druk_zlec,coalesce(pkumul,'0') as pkumul,kont_synt,opis2,opis3,opis4
                FROM ks_rap_poz
                WHERE ident=:ident and coalesce(nrkop,0)=:nrkop and druk=true and strona=:strona
                ORDER BY lp
               ";
     }

     }
}
