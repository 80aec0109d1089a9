/*
 * Draws the report page header: four company lines on the left, a title, two more company lines
 * and a page number on the right, then the column heading rows. The title comes from the
 * dictionary entry matching the selected view, with "prrmm" replaced by the saved month and year
 * filters for this view and user. A title typed in the toolstrip overrides it. While druk_sel is
 * set, a table of the view's printable filter parameters is drawn once before the headings.
 */
#region RG_HrPrzegl_1_0_2_0_BHS22
namespace QualaTro.Report.H1.HrPrzegl {
public partial class BHS22DRU : QualaTro.Algor.ReportBase {
	public void A91() {
	
		Draw("STR", this.TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
		Draw("STR", this.TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
		Draw("STR", this.TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
		Draw("STR", this.TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
		skraj1 = 0;
		skraj2 = 0;
		// Only orientacja 1 moves the right-hand items 65 units right; skraj1 stays 0 either way.
		if (orientacja==1) {skraj1 = 0; skraj2 = 65;}
		tyt = @"
          		  select p.opis  from ka_slownik s
          	       left join ka_slownik_poz p on p.id_ka_slownik=s.id
          	       where s.kods='PRZEGL' and p.kods||coalesce(p.parametr,'')=:viewName
          		";
		SqlSetCommand(tyt);
		SqlAddParameter("viewName", GetToolStripValue("HS22","HS22_cb_widok"));
		SqlOpenQuery(2);
		TYT=(object[])ReadSelect(2);
		tytul=TYT[0];
		_r = false;
		_m = false;
		
		
		SqlSetCommand("  select rowne from ka_przegladarka where widok=:viewName "+
		"and opera='=' and mapping_name='rok'  and rowne  is not null");
		// Filters are stored under the view name plus " _" and the user, so year and month are per
		// user.
		SqlAddParameter("viewName",GetToolStripValue("HS22","HS22_cb_widok")+" _"+user);
		SqlOpenQuery(3);
      	R=(object[])ReadSelect(3);
      	if (IsSelect) {r = ToInt(R[0]); _r=true;}
      	
      	SqlSetCommand("  select rowne from ka_przegladarka where widok=:viewName "+
		"and opera='=' and mapping_name='mc' and rowne  is not null");
		SqlAddParameter("viewName",GetToolStripValue("HS22","HS22_cb_widok")+" _"+user);
		SqlOpenQuery(4);
      	M=(object[])ReadSelect(4);
      	if (IsSelect) {m = ToInt(M[0]); _m=true;}
    
		// Unless both year and month were found, the placeholder is replaced with an empty string.
		string mr = ""; if (_r && _m) mr= MiesiacRok(m,r);
		tytul=Replace(tytul,"prrmm",mr);
		
		_tytul=GetToolStripValue("HS22","HS22_tytul");
		// A non-empty toolstrip title replaces the dictionary title, month-year substitution
		// included.
		if (Length(_tytul)>0) tytul = _tytul;
		
		// Turns literal backslash-n pairs into real line breaks.
		tytul = Replace(tytul,"\\n","\n");
		Draw("STR", tytul, "Verdana", 12, 1, 0,0,0,88 + skraj1,14, 0);
		
		Draw("STR", this.TFirma[6], "Verdana", 10, 1, 0,0,0,200 + skraj2,5, 0, 1);
		Draw("STR", this.TFirma[7], "Verdana", 10, 0, 0,0,0,190 + skraj2,10, 0);
		Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 1, 0,0,0,175 + skraj2,15, 0);
		LineMove(1,21);
		if (druk_sel) {
		  nag_war = true;
		  sel = "select nazwa,opera,rowne from ka_przegladarka where widok=:widok"+
		  " and druk is not null and coalesce(opera,'')<>'' order by lp";
		  SqlSetCommand(sel);
		  SqlAddParameter("widok", ToString(this.WID[0]));
      	  SqlOpenQuery(5);
      	  dynamic rec;
      	  while (SqlRead(5,out rec))
      	  {
      	  	if (nag_war) { DruP(new string []{"x01","Parametry raportu","O","Wartość"}); nag_war = false; }
      	  	DruP("x02", rec[0],rec[1],rec[2]);
      	  }
      	  if (nag_war==false) { LineMove(-1,"x04"); DruP(new string []{"x04","","",""});  }
		  druk_sel = false; 
          }
		LineMove(1,3);
		DruP(new string []{"p22","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""});
		LineMove(-1,"p22");
		DruTY("p21", TNazAA);
    } // End.
} // Class BHS22DRU
}
#endregion RG_HrPrzegl_1_0_2_0_BHS22
