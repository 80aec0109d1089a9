/*
 * Deletes PW documents for the selected grid rows, or the current record if none are selected, by
 * calling a database function per id, then reports any returned messages and refreshes the related
 * views.
 */
using System;
using System.Windows.Forms;


namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class PRR04FP : QualaTro.Algor.AlgorBase
	{
		public void A01()
		{
			one_row=false;
			T = ReadField(new string[]{"id"});
			kom="";
			st=GridSelRow();
			// No selected rows means the record's own id is used.
			if (IsEmpty(st))
			{
				st= ToString(T[0]); 
				one_row= true;
			}
			if (!(IsEmpty(st)))
			{
				k = ShowM("Czy chcesz skasować dokumenty PW ?", "Kraty", ShowMButton.YesNo, ShowMIcon.Question);
				if (k==6)
				{
					// The selection is a comma-separated id list, and each id gets its own query.
					ID = SplitToTabl(this.st, ",");
					foreach( object ar in  ID)
					{
						SqlSetCommand(@" SELECT kraty.pa_pw_kasowanie(:idd::bigint); ");
						SqlAddParameter("idd", ar);
						SqlOpenQuery();
						ST = ReadSelect();
						// Non-empty function output is appended to kom, so one warning lists every
						// returned message.
						if (ST[0 ] != "")
						{
							kom = kom + "\n" + ST[0 ];
						}
					}
					if (!(String.IsNullOrEmpty(kom)))
					{
						ShowM("Kasowanie PW nie zostało wykonane \n" + kom, "Kraty", ShowMButton.OK, ShowMIcon.Warning);
					}
					GridRefresh("PRR04");
					GridRefresh("PACZKI2POZ");
					GridRefreshMyForm("PRR04DOWRW");
					GridRefreshMyForm("PRR04DOWRWPOZ");
					
					GridRefreshMyForm("PRR04VELSAVIK");
					GridRefreshMyForm("PRR04DOWPOZ");
					
					RefreshCounters("PRR04");
				}
			}
		}
	}
}
