/*
 * A03 outputs a group labelled "Grupa " plus grup, then W1 and U1; A04 outputs an "Ogółem" line,
 * then W.
 */
namespace  QualaTro.Report.S1.StWydruki1 
{ 
 public partial class OBROTYSALDA : QualaTro.Algor.ReportBase { 
	public void A03()
	{
		gr = "Grupa " + grup;
		DruP("p05","", gr, "","","","","","","");
		LineMove(-1, "p05");
		tm=Tabl(-1, -1, -1, -1, 2, 3, 4, 5, -1);
		// W1 and U1 are printed with the same tm, on p05 and p06.
		DTVDru("W1", "p05", "tm");
		DTVDru("U1", "p06", "tm");
		DTVRemove("W1");
		DTVRemove("U1");
		lg=lg + 1;
	}
	public void A04()
	{
		LineMove(1, "p05");
		DruP("p05","","Ogółem","","","","","","","");
		tm=Tabl(-1, 2, -1, -1, 3, 4, 5, 6, -1);
		DTVDru("W", "p05", "tm");
		DTVRemove("W");
	}

}
}
