/*
 * Reads company header data into TFirma, then, when p31 and p32 differ, opens a query that lists
 * account prefixes of p32 characters with their names for a range of years and ledgers.
 */
namespace QualaTro.Report.F1.KsZlZois3
{
using QualaTro.Algor;

public partial class ZOISZL3D: ReportBase
 {

    private  object n_name ;

    
    public void A90()
    {
	// The date d is printed as dd.mm.yyyy r. after the place name in the last column of the
	// company query.
	d = Data();
	SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma ",0);
	SqlAddParameter("d",d);
	SqlOpenQuery();
	TFirma  = ReadSelect();
	
	if(p31!=p32)
	{
	// Accounts are padded to 16 characters before being cut to p32, so '201' with p32 of 5 groups
	// as '201  '.
	s2  =  @"
            select substring(rpad(s.konto,16) for :p32) as konto , modulf1.nazwa_konta_one(substring(rpad(s.konto,16) for :p32)||'|'||s.rok::text||'|'||s.ksiegi::text) as nazwa
            from ks_zsz s
            left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
            WHERE (s.rok,s.ksiegi) between (:_roka,:_ksiegia) and (:_rokb,:_ksiegib) and pk.poza_bil=:pb
            group by substring(rpad(s.konto,16) for :p32)
            order by konto
               ";
        SqlSetCommand(s2);	
   	SqlAddParameter("_roka",roka);    
   	SqlAddParameter("_rokb",rokb);    
   	SqlAddParameter("_ksiegia",ksiegia);    
   	SqlAddParameter("_ksiegib",ksiegib);    
   	SqlAddParameterT<short>("p32",p32);    
 	 SqlAddParameter("pb",pozabil);
        SqlOpenQuery();
	}

    }

}

}
