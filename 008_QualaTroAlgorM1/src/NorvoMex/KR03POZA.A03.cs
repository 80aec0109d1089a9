/*
 * Draws a small table of quantity, net, VAT and gross totals for a sales document. The table first
 * shows zeros at fixed coordinates. The method then reads three ids: the current record, its
 * master and the master's master. If any of these ids is empty, it stops and the zero grid stays
 * as it is. Otherwise it runs three aggregate SQL queries, for one line, for the whole document
 * and for the sale. It then draws the labels and puts the results over the placeholders. All
 * queries use the same pricing rule: prices marked net get VAT added, and prices marked gross have
 * VAT taken out of them.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
	/// <summary>
	/// Domain Class: KR03POZA 
	/// </summary>
	public partial class KR03POZA : QualaTro.Algor.AlgorBase
	{
		/// <summary>
		/// The method returns nothing. It writes its results into class fields (masks, colors and
		/// the T* arrays), and its only visible output is what DrawString paints.
		/// </summary>
		public void A03() 
		{
			RefreshPcBox();
				
				font = Tabl("Verdana",9,0);
				font1 = Tabl("Verdana",11,0);
				font2 = Tabl("Verdana",10,0);
				// Colors are red, green and blue components separated by semicolons. Every value
				// drawn in this method uses color0, either directly or through color.
				color0 = "64;0;64";
				color1 = "0;32;128";
				color2 = "48;128;16";
				color3 = "0;0;0";
				color_red = "255;0;0";
				color_blue = "0;0;255";
				color = color0;
				// maska formats quantities with four decimals and maska2 formats money with two.
				// Each mask has a positive, a negative and a zero section, so 0.0 shows as
				// "0.0000" or "0.00".
				maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
				maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
				// Placeholder grid of zeros. The rows are at y=180 for quantity, 195 for net, 210
				// for VAT and 225 for gross. The columns are at x=200, 350, 500 and 650, with the
				// money rows shifted 16 pixels left. These zeros are drawn before any id is
				// checked, so they remain if the method returns early.
				DrawString(Format(0.0,maska),"font",color,200,180,1);
				DrawString(Format(0.0,maska2),"font",color,184,195,1);
				DrawString(Format(0.0,maska2),"font",color,184,210,1);
				DrawString(Format(0.0,maska2),"font",color,184,225,1);
				DrawString(Format(0.0,maska),"font",color,350,180,1);
				DrawString(Format(0.0,maska2),"font",color,334,195,1);
				DrawString(Format(0.0,maska2),"font",color,334,210,1);
				DrawString(Format(0.0,maska2),"font",color,334,225,1);
				DrawString(Format(0.0,maska),"font",color,500,180,1);
				DrawString(Format(0.0,maska2),"font",color,484,195,1);
				DrawString(Format(0.0,maska2),"font",color,484,210,1);
				DrawString(Format(0.0,maska2),"font",color,484,225,1);
				DrawString(Format(0.0,maska),"font",color,650,180,1);
				DrawString(Format(0.0,maska2),"font",color,634,195,1);
				DrawString(Format(0.0,maska2),"font",color,634,210,1);
				DrawString(Format(0.0,maska2),"font",color,634,225,1);
				
				// The master record supplies the document id, the current record supplies the line
				// id, and the master's master supplies the sale id. Only element 0 of each array
				// is used.
				TGr = ReadFieldMaster(new String[] {"id"});
				TPo = ReadField(new String[] {"id"});
				TFa = ReadFieldMasterMaster(new String[] {"id"});
				// An empty id returns before any query runs and before any label is drawn, so only
				// the zero grid is shown.
				if (IsEmpty(TGr[0])) return;
				if (IsEmpty(TPo[0])) return;
				if (IsEmpty(TFa[0])) return;
				// Quantity is ilosc_przel when a conversion is linked (id_mg_przeliczniki not
				// null), otherwise ilosc. When netto_brutto is 'N', prices are net: VAT =
				// qty*price*rate/100 and gross = net + VAT. Otherwise prices are gross: VAT =
				// qty*price*rate/(100+rate) and net = gross - VAT. Example with rate 23, qty 1 and
				// price 123: VAT = 123*0.23/1.23 = 23 and net = 100. The first three amount
				// columns use cena1 and the last three use cena2.
				s1 = @"
            		SELECT
            			sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end),
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena1*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto,
            
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena1*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat,
            
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1),2) end as brutto,
            
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto_rab,
            
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat_rab,
            
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2) end as brutto_rab
            
            		FROM mg_velsavik_pozycje poz
            		JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id AND poz.id_mg_velsavik =:id_d
            		JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            		JOIN mg_sprzedaz sprz ON velsavik.id_mg_sprzedaz = sprz.id
            		GROUP BY sprz.netto_brutto
            	;";
				// The query is limited to the lines of the master document. A document belongs to
				// one sale, so grouping by netto_brutto leaves a single group. TSum holds quantity
				// at 0, the cena1 amounts at 1 to 3 and the cena2 amounts at 4 to 6.
				SqlSetCommand(s1);
				SqlAddParameter("id_d", TGr[0]);
				SqlOpenQuery();
				TSum = ReadSelect();
				
				// Same cena2 totals as the last three columns of s1, but limited to a single line
				// through poz.id.
				s2 = @"
            		SELECT
            			sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end),
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto_rab,
            
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat_rab,
            
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end* poz.cena2),2) end as brutto_rab
            
            		FROM mg_velsavik_pozycje poz
            		JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id AND poz.id=:idd
            		JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            		JOIN mg_sprzedaz sprz ON velsavik.id_mg_sprzedaz = sprz.id
            		GROUP BY sprz.netto_brutto
            	";
				SqlSetCommand(s2);
				SqlAddParameter("idd", TPo[0]);
				SqlOpenQuery();
				// TSumPoz holds quantity at 0 and the cena2 net, VAT and gross at 1 to 3.
				TSumPoz = ReadSelect();
				
				// This query has no document filter, only the sale id. Its totals therefore cover
				// the lines of every document linked to that sale.
				s3 = @"
            		SELECT
            			sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end),
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto_rab,
            
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat_rab,
            
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2) end as brutto_rab
            
            		FROM mg_velsavik_pozycje poz
            		JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id
            		JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            		JOIN mg_sprzedaz sprz ON velsavik.id_mg_sprzedaz = sprz.id AND sprz.id=:id_s
            		GROUP BY sprz.netto_brutto
            	";
				SqlSetCommand(s3);
				SqlAddParameter("id_s", TFa[0]);
				SqlOpenQuery();
				// TSumFa uses the same layout as TSumPoz: quantity at 0 and the cena2 net, VAT and
				// gross at 1 to 3.
				TSumFa = ReadSelect();
				
				maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
				maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
				// The labels are drawn only after all three queries have run. The four headers sit
				// at x=100, 220, 400 and 580, and the row names sit at x=10.
				DrawString("Wartość pozycji:","font",color0,100,160);
				DrawString("Wartość przed rabatem:","font",color0,220,160);
				DrawString("Wartość po rabacie:","font",color0,400,160);
				DrawString("Wartość faktury:","font",color0,580,160);
				DrawString("Ilość:","font",color0,10,180);
				DrawString("Netto:","font",color0,10,195);
				DrawString("Vat:","font",color0,10,210);
				DrawString("Brutto:","font",color0,10,225);
				// First column: the current line only, priced with cena2. It is drawn over the
				// zero at the same coordinates.
				DrawString(Format(TSumPoz[0],maska),"font",color,200,180,1);
				DrawString(Format(TSumPoz[1],maska2),"font",color,184,195,1);
				DrawString(Format(TSumPoz[2],maska2),"font",color,184,210,1);
				DrawString(Format(TSumPoz[3],maska2),"font",color,184,225,1);
				// Second column: document totals from the cena1 amounts, TSum[1] to TSum[3].
				DrawString(Format(TSum[0],maska),"font",color,350,180,1);
				DrawString(Format(TSum[1],maska2),"font",color,334,195,1);
				DrawString(Format(TSum[2],maska2),"font",color,334,210,1);
				DrawString(Format(TSum[3],maska2),"font",color,334,225,1);
				// Third column: the cena2 amounts TSum[4] to TSum[6]. It reuses TSum[0] for
				// quantity, since quantity does not depend on which price is used.
				DrawString(Format(TSum[0],maska),"font",color,500,180,1);
				DrawString(Format(TSum[4],maska2),"font",color,484,195,1);
				DrawString(Format(TSum[5],maska2),"font",color,484,210,1);
				DrawString(Format(TSum[6],maska2),"font",color,484,225,1);
				// Fourth column: totals over all documents of the sale.
				DrawString(Format(TSumFa[0],maska),"font",color,650,180,1);
				DrawString(Format(TSumFa[1],maska2),"font",color,634,195,1);
				DrawString(Format(TSumFa[2],maska2),"font",color,634,210,1);
				DrawString(Format(TSumFa[3],maska2),"font",color,634,225,1);
		}
	}
}
