/*
 * Sets result when field pdz21's first value matches what DTVRead returns for it from Slownik.
 */
using System;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.ServiceModel;
using System.Xml.Serialization;
using QualaTro.Algor.P1;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	[Serializable]
	public class HR05BZ_pdz21 : AlgorBase
	{
		public void A02()
		{
			T = (Object[])ReadField2("pdz21");
			s = DTVRead("Slownik", ToString(T[0]), 2);
			// Both sides pass through ToInt, so only their integer values must agree.
			result = ((ToInt(s) == ToInt(T[0])));
		}
	}
}
