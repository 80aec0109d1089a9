/*
 * Draws a stock-movement summary panel for the records in the current view. A00 draws the fixed
 * frame (rules, row and column labels) and pairs the prrmm1/prrmm2 combo boxes. A13 copies five
 * toolbar filter values into named view parameters, then refreshes the counters. A15 runs one
 * aggregate query and prints its seven totals into the grid slots that A00 labelled. Fonts and
 * colours are set again in both A00 and A15.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.NorvoMex
{
	public class MP03 : AlgorBase
	{
		public void A00()
		{
			// il_miesiac=val(strtran(parametr('mp03','mp03_mc_kal',.t.),',','.'))
			dynamic il_miesiac = ToInt(base.GetToolStripValue("MP03", "MP03_mc_kal"));
			// il_rok=val(strtran(parametr('mp03','mp03_rok_kal',.t.),',','.'))
			dynamic il_rok = ToInt(base.GetToolStripValue("MP03", "MP03_rok_kal"));
			// font='Verdana',12,0
			this.font = this.Tabl("Verdana", 12, 0);
			// font1='Courier New',10,0
			this.font1 = this.Tabl("Courier New", 10, 0);
			// font2='Verdana',10,0
			this.font2 = this.Tabl("Verdana", 10, 0);
			// color='0;0;0'
			this.color = "0;0;0";
			// color1='128;48;16'
			this.color1 = "128;48;16";
			// color2='48;128;16'
			this.color2 = "48;128;16";
			// il=RecCount()
			this.il = this.RecCount();
			// The three rules at y 60, 90 and 120 split the panel into rows; the first rule runs
			// wider, to x 850.
			DrawLine(this.color1, 2, 10, 60, 850, 60);
			DrawLine(this.color1, 2, 10, 90, 800, 90);
			DrawLine(this.color1, 2, 10, 120, 800, 120);
			// Column headers at x 260, 490 and 700 line up with A15's value positions at x 360,
			// 590 and 810; the row labels at y 35 and 70 match A15's value rows at y 30 and 70.
			DrawString("Przychody:", "font1", this.color, 260, 10);
			DrawString("Rozchody:", "font1", this.color, 490, 10);
			DrawString("Stan końcowy:", "font1", this.color, 700, 10);
			DrawString("Ilość:", "font1", this.color, 10, 35);
			DrawString("Wartość:", "font1", this.color, 10, 70);
			// The record-count caption sits at x 900, above where A15 prints the row count at y
			// 40.
			DrawString("Ilość", "font1", this.color, 900, 10);
			DrawString("rekordów:", "font1", this.color, 900, 20);
			// paired combos for prrmm1 and prrmm2
			this.AddPairComboBox("prrmm1", "prrmm2");
		}

		/// <summary>
		/// The view parameter ":MP03_mag" is filled from the toolbar key "MP03_ff_magazyn", not
		/// from a key of the same name. RefreshCounters runs after all five saves, so the counters
		/// see every new value.
		/// </summary>
		public void A13()
		{
			// save view 'mp03_prrmm1'
			SaveView(":MP03_prrmm1", base.GetToolStripValue("MP03", "MP03_prrmm1"));
			// save view 'mp03_prrmm2'
			SaveView(":MP03_prrmm2", base.GetToolStripValue("MP03", "MP03_prrmm2"));
			// save view 'mp03_id_mag'
			SaveView(":MP03_id_mag", base.GetToolStripValue("MP03", "MP03_id_mag"));
			// save view 'mp03_mag'
			SaveView(":MP03_mag", base.GetToolStripValue("MP03", "MP03_ff_magazyn"));
			// save view 'mp03_id_slin'
			SaveView(":MP03_id_slin", base.GetToolStripValue("MP03", "MP03_id_slin"));
			// refresh counter
			base.RefreshCounters();
		}

		public void A15()
		{
			// f="####### ### ##0.0000;-####### ### ##0.0000;0.0000"
			this.f = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
			// font='Verdana',12,0
			this.font = this.Tabl("Verdana", 12, 0);
			// font1='Courier New',10,0
			this.font1 = this.Tabl("Courier New", 10, 0);
			// font2='Verdana',10,0
			this.font2 = this.Tabl("Verdana", 10, 0);
			// color='0;0;0'
			this.color = "0;0;0";
			// color1='128;48;16'
			this.color1 = "128;48;16";
			// color2='48;128;16'
			this.color2 = "48;128;16";
			// sumy=[COUNT(1),
			this.sumy = @"COUNT(1),
            		sum(
            			case when opera='1' OR opera = '5' then ilosc
                    		else 0 end) as przychody_ilosc,
            		sum(
            			case when opera='1' OR opera = '5' then ilosc*cena0
                    		else 0 end) as przychody_wartosc,
            		sum(
            			case when opera='2' OR opera = '5' then ilosc
                    		else 0 end) as rozchody_ilosc,
            		sum(
            			case when opera='2' OR opera = '5' then ilosc*cena0
                    		else 0 end) as rozchody_wartosc,
            		sum(
            			case when opera='1' OR opera = '5' then ilosc
                    		else 0 end) -
            			sum(
            				case when opera='2' OR opera = '5' then ilosc
                    			else 0 end) as saldo_ilosc,
            		sum(
            			case when opera='1' OR opera = '5' then ilosc*cena0
                    		else 0 end) -
            			sum(
            				case when opera='2' OR opera = '5' then ilosc*cena0
                    			else 0 end) as saldo_wartosc
            	";
			// nstot1=viewer_sum(sumy)
			dynamic nstot1 = this.ViewerSum(sumy);
			// sumyc=0,0,0,0,0,0,0
			this.SumyC = this.Tabl(0, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero);
			// sumy2=coalesce(nstot1,sumyc)
			this.Sumy2 = this.CoalesceT(nstot1, this.SumyC);
			// Sumy2 follows the SQL column order: index 0 is COUNT(1), 1–4 are receipt and issue
			// quantity and value, and 5–6 are the balances. If nstot1 is null, the seven zeros in
			// SumyC are used instead. A row with opera '5' counts as both receipt and issue. For
			// example, ilosc 3 and cena0 2 add 3 and 6 to each side, so the balance does not
			// change.
			DrawString(this.ToString(this.Sumy2[0]), "font1", this.color, 900, 40);
			// Format string f prints four decimals, puts a leading minus on negatives and shows
			// zero as 0.0000.
			DrawString(this.Format(this.Sumy2[1], this.f), "font1", this.color, 360, 30, 1);
			DrawString(this.Format(this.Sumy2[2], this.f), "font1", this.color, 360, 70, 1);
			DrawString(this.Format(this.Sumy2[3], this.f), "font1", this.color, 590, 30, 1);
			DrawString(this.Format(this.Sumy2[4], this.f), "font1", this.color, 590, 70, 1);
			DrawString(this.Format(this.Sumy2[5], this.f), "font1", this.color, 810, 30, 1);
			DrawString(this.Format(this.Sumy2[6], this.f), "font1", this.color, 810, 70, 1);
		}
	}
}
