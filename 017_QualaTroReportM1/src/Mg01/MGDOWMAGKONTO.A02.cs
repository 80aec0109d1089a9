/*
 * Fetches the account's name from the database when konta is set, then prints one row with the
 * account and the mgtyp_i and mgtyp_w values.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.Mg01{public partial class MGDOWMAGKONTO:ReportBase{public void A02(){opis="";if((konta)){SqlSetCommand(" SELECT modulf1.nazwa_konta(:_konto::text,:_rok::int2,:_ksiegi::int2) ");SqlAddParameter("_konto",t1[0]);SqlAddParameter("_rok",arok);SqlAddParameter("_ksiegi",ksiegi);SqlOpenQuery(0);
	Kon=(object[])ReadSelect(0);
	opis=Kon[0];
}
// Layout p02 is used only when both konta and druk_s are false, so its opis is always blank; every
// other case prints z02.
if((!(konta))&&(!druk_s)){DruY("p02",t1[0],opis,"","","","","","","",mgtyp_i,"",mgtyp_w);}
else {DruY("z02",t1[0],opis,"","","","","","","",mgtyp_i,"",mgtyp_w);}
// Zeroed after printing, so the next call starts from zero.
mgtyp_i=0m;mgtyp_w=0m;
}

}}
