/*
 * Prints a total row labelled OGÓŁEM with og_f and og_z, then a p30 row holding their positive
 * difference.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.ZenteTroWal
{
public partial class RNALKONAUBWAL: ReportBase{
	public void A05(){
		DruP("p10","","","","","","OGÓŁEM",og_f,og_z,"");
		// Equal totals print no difference row; for example og_f 5 and og_z 3 put 2 under og_f.
		if(og_f>og_z)DruP("p30","","","","","","",og_f-og_z,"");
		else if(og_f<og_z)DruP("p30","","","","","","","",og_z-og_f,"");
		LineMove(-1,"p30");DruP(new string[]{"p30","","","","","","","","","",""});
	}
}
}
