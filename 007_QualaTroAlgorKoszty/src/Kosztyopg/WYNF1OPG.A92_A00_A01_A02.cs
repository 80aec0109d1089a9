/*
 * Three methods set the shared field x to fixed values, while A00 sets raport and calls A10 or A11
 * depending on arodz.
 */
namespace QualaTro.Algor.Koszty.Kosztyopg
{using System;using System.Collections.Generic;using System.Data;using System.IO;using System.Reflection;using System.Drawing;using System.Text;using System.Linq;	

	public partial class WYNF1OPG:ReportBase
	{		public void A92()
		{
			x=1;		}

		public void A00()
		{
			// Any other arodz value changes nothing.
			if (arodz=="N")
			{
				raport="WYNF1OPG";
				A10();
			}
		if (arodz=="M")
			{
				raport="WYNF1OPG";
				A11();
			}
		}


		public void A01()
		{
			x=1;
		}

		public void A02()
		{
			x=2;
		}
}
}
