/*
 * Prints the ra_f and ra_z totals and the positive gap between them; with sortg "2" it first adds
 * the totals into the og_ totals, prints only when lp_4 exceeds 1, and then zeroes them.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.ZenteTro
{
public partial class RNALKONAUB : ReportBase
	{
	public void A04()
		{
		if ( ToString(sortg) == "2" )
			{
			og_f = og_f + ra_f;	
			og_z = og_z + ra_z;	
			og_o = og_o + ra_o;	

			if ( lp_4 > 1 )
				{
				for ( int aa=0; aa<2; aa++ )
					{
					AutoMin ( aa );

					DruY("p04","",naz_kon,"","","","","","RAZEM",ra_f,ra_z);

					if ( ra_f > ra_z )
						DruP("p30","","","","","","",(ra_f-ra_z),"");
					else
						if ( ra_f < ra_z )
							DruP("p30","","","","","","","",(ra_z-ra_f));

					LineMove(-1,"p30");
					DruP("p30","","","","","","","","");
					}
				}

			// Zeroed whether or not anything printed, so the next group starts from zero.
			ra_f = 0m;
			ra_z = 0m;
			ra_o = 0m;
			lp_4 = 0;

			return;
			}


		DruY("p04","","","","","","Ogółem",ra_f,ra_z);

		if ( ra_f > ra_z )
			DruP("p30","","","","","","",(ra_f-ra_z),"");
		else
			if ( ra_f < ra_z )
				DruP("p30","","","","","","","",(ra_z-ra_f));

		LineMove(-1,"p30");
		DruP("p30","","","","","","","","");
		}
	}
}
