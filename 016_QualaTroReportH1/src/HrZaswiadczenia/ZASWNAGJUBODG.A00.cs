/*
 * Fixes the report's year and month from data, or from the calendar year and month when data is
 * empty, then resets the counters and flags before running the setup and sort steps.
 */
using QualaTro.Algor;
using System.Drawing.Printing;


namespace QualaTro.Report.H1.HrZaswiadczenia
{
		public partial class ZASWNAGJUBODG: ReportBase
		{
			public void A00()
			{
				if (!IsEmpty(data))
				{
					// Reads data's text as YYYY?MM: characters 0–3 give the year, and characters
					// 5–6 give the month.
					_roki = Substring(ToString(data), 0, 4);	
					_mci = Substring(ToString(data), 5, 2);
				}
				else
				{
					_roki = rokKal;
					_mci = mcKal;
				}
			
				// Falls back again if either piece comes out empty.
				if (IsEmpty(_roki) || IsEmpty(_mci))
				{
					_roki = rokKal;	
					_mci = mcKal;
				}
			
				PartAdd();	//to musi byc przed obslugą parametrów, bo jest tutaj para.Add
			
			
				lp = 0;
				nowa = false;
				selekcja = true;
				RunAlgor(raportShort, 90);
				Header(raportShort, 91);
				TOrder = Tabl(0);
				TKumul = Tabl(0);
				SqlSorti("t", TOrder, TKumul);
			}
			
		}
}
