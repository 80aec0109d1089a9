/*
 * Sets up the report in A00 by hiding two amount columns, resetting totals and counters,
 * registering header and footer, then sorting; A92 prints two registration lines only when
 * TFirma[14] is true.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.LorneTo {
    public partial class BFR03DRU:ReportBase {
        public void A92() {
			if(TFirma[14]==true) {
					Linia1="KRS: "+TFirma[12]+" ";
					Linia1=Linia1+TFirma[13];
					Linia2="Kapitał zakładowy: "+ToString(TFirma[11])+" zł"+"  Regon: "+TFirma[10];
					DruP("m10",Linia1);DruP("m11",Linia2);
			}
        	
        }
		public void A00() {
            ColumnHide("p04","Kwota należności",true);
            ColumnHide("p05","Kwota zobowiązań",true);
			// koperty keeps its value only when that variable is set and non-empty; otherwise it
			// becomes an empty string.
			koperty=IsVarNoEmpty("koperty")?koperty:"";
			Osoba=Tabl("","");
			razem_n=0;
			razem_z=0;
			x=0;y=0;
			raport=nameof(BFR03DRU);
			A90();
			Header(raport,091);
			Footer(raport,092);
			TOrder=Tabl(0);
			TKumul=Tabl(0);
			SqlSorti("t",TOrder,TKumul);
		}
    }
}
