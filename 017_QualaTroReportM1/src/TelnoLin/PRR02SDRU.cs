/*
 * Prints a calculation report whose data table depends on which panel opened it. A00 maps the
 * panel name to a data table, a specification table and a title, then calls A90 and Header. A90
 * queries the specification name and description for the panel's current record. A91 sets the
 * header flags and a title built from that mapping, and A01 draws two text lines from t.
 */
using System.Drawing.Printing;
using QualaTro.Report;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin {
	public class PRR02SDRU: ReportBase {
		//Naglowek
	    public void A90() {
	       	// tabela already carries the "kraty." schema, but tabspec does not, so it is prefixed
	       	// here. For PRR02MM this joins kraty.kr_zlec_spec on o.id_kr_zlec_spec and filters by
	       	// the :PRR02MM.id parameter.
	       	s1 = "\tSELECT s.nazwa, o.opis\r\n            \t\tFROM " + tabela + " o\r\n            \t\tJOIN kraty." + tabspec + " s ON s.id = o.id_" + tabspec + "\r\n            \t\tWHERE o.id=:" + name + ".id\r\n               ";
	    	SqlSetCommand(s1);
	    	SqlOpenQuery(0,null);
	    }
	    ///////////////
	    // ETYKIETKI //
	    ///////////////
	    public void A91() {
	    	//Nagłówek raportu
	    	raport_strona=true;
	        raport_move=true;
	        // nazwa comes from A00, so PRR02KL gives "Obliczenia Kalkulacji".
	        raport_nazwa = "Obliczenia " + nazwa;
	        raport_selekcja=true;
	        raport_nazwa_rm1="";
	        raport_nazwa_rm2="";
	        RunAlgor("NAGLOWEK0", 0);
	    }
	    //////////////////////
	    // P O T W I E R D Z
	    //////////////////////
	    /// <summary>
		/// Wpisuje za pytanie i pokazuje.
		/// </summary>
	    public void A00() {
	    	// A panel name that matches no branch leaves tabela, tabspec and nazwa at their
	    	// earlier values.
	    	name = PanelName();
	    	if(name=="PRR02MM"){
	    	    	tabela = "kraty.kr_masa_materialu";
	    	    	tabspec = "kr_zlec_spec";
	    	    	nazwa = "Masy Materiału";
	    	}
	    	else if(name=="PRR02CM"){
	    	    	tabela = "kraty.kr_cena_materialu";
	    	    	tabspec = "kr_zlec_spec";
	    	    	nazwa = "Ceny Materiału";
	    	}
	    	else if(name=="PRR02KP"){
	    	    	tabela = "kraty.kr_koszty_produkcji";
	    	    	tabspec = "kr_zlec_spec";
	    	    	nazwa = "Kosztów Produkcji";
	    	}
	    	else if(name=="PRR02KL"){
	    	    	tabela = "kraty.kr_kalkulacja";
	    	    	tabspec = "kr_zlec_spec";
	    	    	nazwa = "Kalkulacji";
	    	}
	    	else if(name=="PRR01MM"){
	    	    	tabela = "kraty.kro_masa_materialu";
	    	    	tabspec = "kro_zlec_spec";
	    	    	nazwa = "Masy Materiału";
	    	}
	    	else if(name=="PRR01CM"){
	    	    	tabela = "kraty.kro_cena_materialu";
	    	    	tabspec = "kro_zlec_spec";
	    	    	nazwa = "Ceny Materiału";
	    	}
	    	else if(name=="PRR01KP"){
	    	    	tabela = "kraty.kro_koszty_produkcji";
	    	    	tabspec = "kro_zlec_spec";
	    	    	nazwa = "Kosztów Produkcji";
	    	}
	    	else if(name=="PRR01KL"){
	    	    	tabela = "kraty.kro_kalkulacja";
	    	    	tabspec = "kro_zlec_spec";
	    	    	nazwa = "Kalkulacji";
	    	}
	    	raport = "PRR02SDRU";
	    	// A90 must run after the mapping because its query is built from tabela, tabspec and
	    	// name.
	    	A90();
	    	Header(raport,91);
	    	TOrder = Tabl(0);
	    	TKumul = Tabl(0);
	    	SqlSorti( "t",TOrder,TKumul );
		}
	    public void A01() {
	        // Teksty
	        Draw("STR", t[0], "Verdana", 10, 1, 0, 0, 0, 65, 25, 0);
	        Draw("STR", t[1], "Verdana", 8, 0, 0, 0, 0, 5, 40, 0);
	    }
	    ///////
	    // K O N T R O L E
	    ///////
	    public void A99() {
	    	x=1;
	    }
	    public override void Init() {
	    	Rozmiar(100,0);
	    	MarginesInit(0,0,5,2);
	    }
	}
}
