/*
 * For each NADRUK row whose column 2 equals abcNADRUK, reads a margin, a size and a style code,
 * applies them to a row style with an Arial font, and passes the row key to DTVDru, with LineMove
 * calls before and after the loop.
 */
#pragma warning disable 1591

namespace QualaTro.Report.M1.MgFaktura9
{
	using System.Windows.Forms;
	using QualaTro.Algor;
	
	/// <summary>
	/// GFaktura(9)
	/// </summary>
	public partial class GFAKTURA9 : ReportBase
	{
		public void A71()
		{ /*GFaktura(9)*/ 
			ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);
			if (ilREK > 0)
			{ 
				/*#LINE  (1,1)*/ 
				LineMove(1, 1);
				if (abcNADRUK == "C")
				{ 
					/*#LINEAD  (2,"p11")*/ 
					LineMove(2, "p11");
				} 
				/*LOOP  (K,1,NADRUK.2)*/ 
				for (var mcpK = 1; mcpK <= ilREK; mcpK++)
				{ 
					// Fetches the key of the K-th matching row, so K runs from 1 to ilREK.
					keyVn = DTVReadKeyV("NADRUK", mcpK, 2, "==", abcNADRUK);

					marg = DTVRead("NADRUK", keyVn, 3);

					size = DTVRead("NADRUK", keyVn, 4);

					cia = DTVRead("NADRUK", keyVn, 6);
					t01 = "t" + Substring(cia, 4, 2);
					if (IsEmpty(cia))
					{ 
						i_lin = 0;
					} 
					else
					{ 
						i_lin = ToInt(Substring(cia, 4, 2));
					} 
					// An empty cia gives 0, so it falls back to style t01, as does any suffix
					// outside 1 to 10; a suffix of "03" keeps t03.
					if (i_lin < 1 || i_lin > 10)
					{ 
						t01 = "t01";
					} 
					/*FORMAT(t01, 0,0,#MARG,0,0)*/ 
					FormatRow(t01, 0, 0, marg, 0, 0);
					/*FONT(T01, 0, 'Arial', #SIZE, 0)*/ 
					FontColumn(t01, 0, "Arial", size, 0);
					/*#TAB  (NADRUK,0,0,5)*/ 
					tn = Tabl(new object[] { 5 });
					/*#DRUCLONO  (NADRUK,T01,TN,1,K)*/ 
					DTVDru("NADRUK", t01, "tn", 1, "==", keyVn);
				} 
				/*#LINE  (1,1)*/ 
				LineMove(1, 1);
			} 
		}
	}
}
#pragma warning restore 1591
