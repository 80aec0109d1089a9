/*
 * Recomputes the quantity field "ilosc" when "id_mg_przeliczniki" changes between a call to A01
 * and a later call to A03. The new quantity is "ilosc_przel" multiplied by the factor stored in
 * mg_przeliczniki.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.M1.CyvoDor
{
	public class OR01SPEC_id_mg_przeliczniki : AlgorBase
	{
		/// <summary>
		/// A01 stores the first reading, so it must run before A03 compares against TT1.
		/// </summary>
		public void A01()
		{
			TT1  = (object[])ReadField("id_mg_przeliczniki"); 

		}

		public void A03()
		{
			TT2  = (object[])ReadField("id_mg_przeliczniki"); 
			if(!Equals(TT1[0], TT2[0]))
			{
				TGrid  = (object[])ReadField2("id_mg_zam_obce", "id_mg_przeliczniki", "ilosc_przel", "id_mg_slin"); 
				TGrid9  = (object[])ReadField("id_mg_zam_obce", "id_mg_przeliczniki", "ilosc_przel", "id_mg_slin"); 
				// Default result, kept when TGrid9[1] is empty or no row is found.
				il_prz  = TGrid[2]; 
				if(!IsEmpty(TGrid9[1]))
				{
					SqlSetCommand( " SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p "); 
					SqlAddParameterT<long>( "id_p", TGrid9[1]); 
					SqlOpenQuery(); 
					TJmP  = (object[])ReadSelect(); 
					if(!IsSelect)
					{
						TJmP  = Tabl(0, 0); 
					}
					else
					{
						if(TJmP[1] != 0)
						{
							// Example: 2.5 × 1.2 gives 3.0000. A zero or missing factor gives
							// 0.00.
							il_prz  = Round(((TGrid[2]) * (TJmP[1])), 4); 
						}
						else il_prz  = 0.00M; 
					}
				}
				SaveField( "ilosc", il_prz); 
			}

		}
	}
}
