/*
 * Draws a two-column legend of STATUS dictionary codes and descriptions on a gradient background,
 * saves the selected year combo into the record, and guards edit, save and delete of records dated
 * before the P1 module's calendar period. Each guard runs the same parameterized comparison, shows
 * a message and sets result to false to stop. Save also requires the year combo to match the
 * record's year. Changing the year or month combo refreshes the HR08RCP grid.
 */
namespace QualaTro.Algor.P1.AvKadry {
    public class HR08RCP:QualaTro.Algor.AlgorBase {
        public void A00() {
            // Only items of the dictionary whose code is STATUS are read, ordered by item code.
            SqlSetCommand(@" SELECT poz.kods as v, poz.opis as k FROM ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'STATUS' ORDER BY poz.kods",0);
            SqlOpenQuery(1);
            GradRectangle("240;236;220","236;220;160",0,0,0,0,0,0);
            font=Tabl(new object[]{"Verdana",10,0});
            color="0;0;0";
            color1="128;48;16";
            color2="48;128;16";
            y=10;
            x=100;
            z=0;
            dynamic row;
            // z cycles 1,2: the first row goes at x=100, the second at x=320 on the same y, then y
            // grows by 13 and x returns to 100, so rows 1–2 sit at y=10 and rows 3–4 at y=23.
            while(SqlRead(1,out row)) {
        	z+=1;
                // Since color starts black, the left column always gets color1 and the right
                // color2.
                color=(color==color1)?color2:color1;
	        DrawString(ToString(row[0]),"font",color,x,y);
	        DrawString(ToString(row[1]),"font",color,x+40,y);
        	if(z==2) {
        	    y=y+13;
	        } else {
        	    y=y;
	        }
        	if(z==1) {
        	    x=x+220;
        	} else {
        	    x=x-220;
	        }
        	if(z==2) {
        	    z=0;
	        } else {
        	    z=z;
	        }
            }

        }
        public void A05() {
            _r=ReadCombo("CBROK");
            SaveField("rok",_r);
        }
        public void A06() {
            T=ReadField("rok","mc");
            // The row comparison is lexicographic, so an earlier year, or the same year with an
            // earlier month, counts as archived.
            SqlSetCommand(@" SELECT (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ",0);
            SqlAddParameter("r",ToInt(T[0]));
            SqlAddParameter("m",ToInt(T[1]));
            SqlOpenQuery(0);
            // True blocks editing of the record.
            A=ReadSelect(0); // kalendarz
            if(A[0]) {
        	ShowM("Zapis archiwalny - Nie można edytować","Komunikat",0,2);
        	result=false;return;
            }
        }
        public void A09() {
            T=ReadField("rok","mc");
            SqlSetCommand(@" SELECT (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ",0);
            SqlAddParameter("r",ToInt(T[0]));
            SqlAddParameter("m",ToInt(T[1]));
            SqlOpenQuery(0);
            A=ReadSelect(0); // kalendarz
            if(A[0]) {
        	ShowM("Zapis archiwalny - Nie można zapisywać","Komunikat",0,2);
        	result=false;return;
            }
            // The combo text and the record's year are compared as strings, so any formatting
            // difference also counts as a mismatch.
            r1=ReadCombo("CBROK");
            TROK=ReadField("rok");
            r2=ToString(TROK[0]);
            if(r1!=r2) {
                ShowM("Rok zakładki ("+r1+") i rok z rekordu rcp ("+r2+") jest niezgodny","Komunikat",0,2);
        	result=false;return;

            }
        }
        public void A11() {
            T=ReadField("rok","mc");
            SqlSetCommand(@" SELECT (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ",0);
            SqlAddParameter("r",ToInt(T[0]));
            SqlAddParameter("m",ToInt(T[1]));
            SqlOpenQuery(0);
            A=ReadSelect(0); // kalendarz
            if(A[0]) {
        	ShowM("Zapis archiwalny - Nie można kasować","Komunikat",0,2);
        	result=false;return;
            }
        }
        public void A13() {
            // Both combos trigger the same grid refresh.
            if(Combo=="CBROK") {
        	GridRefresh("HR08RCP");
            }
            if(Combo=="CBMC1") {
        	GridRefresh("HR08RCP");
            }
        }
    }
}
