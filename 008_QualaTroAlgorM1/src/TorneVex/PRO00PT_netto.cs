/*
 * Recalculates an item's unit price and gross value when its net amount is edited: A01 records the
 * net value, and A03 compares it with the current one and, if it differs, derives the rest.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex {
	public class PRO00PT_netto : AlgorBase {

		public void A01(){
			TT1=ReadField("netto");}

		public void A03(){ //Schemat netto, z Sl_VAT.
			TT2=ReadField("netto");
			T=ReadField2("ilosc","cena","id_sl_vat","rabat","netto");
			if(!Equals(TT1[0],TT2[0])){
				SqlSetCommand("SELECT st_vat_n FROM sl_vat WHERE id=:id_sl_vat");
				SqlAddParameterT<long>("id_sl_vat",T[2]);
				SqlOpenQuery();
				// When no VAT row is found, the rate becomes 0, so brutto equals netto.
				V=ReadSelect();if(!IsSelect) V=Tabl(0m);
				ilosc=T[0];
				netto=T[4];
				vat=V[0];
				rabat=T[3];
				// Removes the discount to get the undiscounted total, e.g. netto 90 with rabat 10
				// gives 90/0.9 = 100; with ilosc 4, cena is 25.
				if(!(rabat>=100m))netto1=netto/((100m-rabat*(ToDecimal(1d)))/100m);else netto1=netto;
				if(ilosc!=0m)cena=Round(netto1/ilosc,2);else cena=Round(netto,2);

				netto=Round(ilosc*cena,2);
				if(!(rabat>=100m))netto=Round(netto-netto*rabat/100,2);

				if(vat==0)brutto=netto;else brutto=Round(netto+netto*vat/100,2);
				SaveField("cena",cena,"brutto",brutto,"netto",netto);}}

	}//End of class PRO00PT_netto

}//End of namespace QualaTro.Algor.M1.TorneVex
