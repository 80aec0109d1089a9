/*
 * Checks that the "d_do" value is not earlier than "d_od", warning and setting result false
 * otherwise.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using QualaTro.Algor.Utils;namespace QualaTro.Algor.P1.IxbeNia{
	public class HR01D3C_d_od : AlgorBase{		public void A02()
		{			DN = (object[])ReadField("d_od", "d_do");
			// If either value is empty, the comparison is skipped and result stays unchanged.
			if(!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
			{
				if(DN[1] < DN[0])
				{					ShowM("'Data do' nie może być wcześniejsza od 'Data od'", "Komunikat", 0, 3);
					result = false;
				}
			}
		}
	}
}
