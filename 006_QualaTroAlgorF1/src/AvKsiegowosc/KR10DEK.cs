/*
 * Draws a grid header and checks or follows edits of rows, setting result to false to reject an
 * action. A04, A06 and A11 reject changes when the master row has id_ks_faz or id_mg_sprzedaz. A09
 * also rejects a row that has no account. A09 and A12 store Data() in d_ksi, which A01 clears and
 * A02 passes to modulf1.zsz_ks_velsavik with the panel's id_ks_velsavik. The r flag set in A09
 * decides whether A10 refreshes.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	/// <summary>
	/// Klasa KR10DEK
	/// </summary>
	public class KR10DEK : AlgorBase
	{
		public void A00()
		{
			this.font = this.Tabl("Verdana", 9, 1);
			this.font1 = this.Tabl("Verdana", 9, 0);
			this.color = "0;0;0";
			this.color1 = "0;64;128";
			this.color2 = "0;128;0";
			this.DrawLine(this.color, 1, 10, 86, 850, 86);
			this.DrawString("Wn","font", this.color2,140,0); 
			this.DrawString("Ma","font", this.color2,250,0); 
			this.DrawString("Saldo","font", this.color2,350,0); 
			this.DrawString("PLN","font1", this.color2,10,15); 
			this.DrawString("$$","font1", this.color2,10,33); 
			this.DrawString("P/B","font1", this.color2,10,51); 
		}
		public void A01()
		{
			this.GridRefresh("KR01DEK");
			this.RefreshCounters();
			if (!this.IsPanelLocked())
			{
				// d_ksi is cleared before the call with -1, so that call gets NULL rather than a
				// date left by A09 or A12.
				this.d_ksi = this.NULL;
				this.R1 = (object[]) ReadFieldPanel("KR10","id_ks_velsavik");
				if (!IsEmpty(R1[0]))
				{
					SqlSetCommand(@" SELECT modulf1.zsz_ks_velsavik(:_id::int8,-1 ::int2,:_d ::date)", 0);
					SqlAddParameterT<DateTime>("_d", d_ksi);
					SqlAddParameter("_id", R1[0]);
					SqlOpenDml();
				}
			}
		}
		public void A02()
		{
			if (!IsPanelLocked())
			{
				this.R1 = (object[]) ReadFieldPanel("KR10","id_ks_velsavik");
				if (!IsEmpty(R1[0]))
				{
					// Same call as in A01, but with 1 and the date from the last A09 or A12. This
					// handler neither clears d_ksi nor refreshes counters.
					SqlSetCommand(@" SELECT modulf1.zsz_ks_velsavik(:_id::int8,1 ::int2,:_d ::date)", 0);
					SqlAddParameter("_id", R1[0]);
					SqlAddParameterT<DateTime>("_d", d_ksi);
					SqlOpenDml();
					// Runs only when the call above ran, and for the same id.
					GridRefresh("KR01",R1[0]);
				}
			}
		}
		public void A04()
		{
			this.T = (object[]) ReadFieldMaster("id_ks_faz","id_mg_sprzedaz","id_ks_velsavik");
			if (!IsEmpty(T[0]) || !IsEmpty(T[1]))
			{
				ShowM("Pozycje przepisane z zakupu lub sprzedaży nie można poprawiać");
				this.result = false;
				return;
			}
			// Past the first check, T[0] and T[1] are already empty, so this rejects only when
			// id_ks_velsavik is empty too.
			if (IsEmpty(T[0]) && IsEmpty(T[1]) && IsEmpty(T[2]))
			{
				ShowM("Dokument nie istnieje w księgowości - dodawanie dekretów niemożliwe");
				this.result = false;
				return;
			}
		}
		public void A06()
		{
			this.T = (object[]) ReadFieldMaster("id_ks_faz","id_mg_sprzedaz");
			if (!IsEmpty(T[0]) || !IsEmpty(T[1]))
			{
				ShowM("Pozycje przepisane z zakupu lub sprzedaży nie można poprawiać");
				this.result = false;
			}
		}
		public void A09()
		{
			// Stored before validation, so A10 can later tell whether the saved row was new.
			this.r = IsNewRecord();
			this.DN = (object[]) ReadField("konto_wn","konto_ma");
			// A row is rejected only when both accounts are empty; either konto_wn or konto_ma
			// alone passes.
			this.a = IsEmpty(DN[0]) && IsEmpty(DN[1]);
			if (a)
			{
				ShowM("Brak konta księgowego");
				PanelSetCurrentCell("konto_wn");		
				this.result = false;
				return;
			}			 
			RefreshCounters();	
			// Set only when validation passes; A02 sends this date.
			this.d_ksi = Data();
		}
		public void A10()
		{
			// Only a newly added line triggers a refresh of this grid, once it is saved (as KR01DEK's A10).
			if (r)
			{
				GridRefresh("KR10DEK");			
			}
		}

        public void A11()
        {
            this.T = (object[]) ReadFieldMaster("id_ks_faz","id_mg_sprzedaz");
			if (!IsEmpty(T[0]) || !IsEmpty(T[1]))
			{
				ShowM("Pozycje przepisane z zakupu lub sprzedaży nie można poprawiać");
				this.result = false;
			}
        }

		
		public void A12()
		{
			this.d_ksi = Data();
			RefreshCounters();
		}		
	}
}
