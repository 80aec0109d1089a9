/*
 * Draws a screen panel for the record whose id is read from the KSSRODKI panel. A00 sets fonts and
 * colours, draws the static labels, reads two calendar values into TROK, runs COMBOSUB and then
 * calls A03. A03 redraws the panel: with an id, it shows the start and end year-month pairs from
 * st_stewi and the latest department, place and person as of rokKal/mcKal; without one, it blanks
 * those positions. A05 redraws through A03, and A13 refreshes the grid only for the CBST combo.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Algor.S1.AvSrodki
{
      public class KSSRODKI : AlgorBase {

public void A00() {
font = Tabl("Verdana",12,0);
font1 = Tabl("Tahoma",9,0);
font2 = Tabl("Tahoma",9,0);
font3 = Tabl("Tahoma",9,0);
color="0;0;0";
color1="0;0;139";
color1="0;0;0";
color2="120;28;16";
colorgr="0;128;0";
colored="240;0;0";
f="#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
DrawString("Dział", "font1", color1, 415, 224);
DrawString("Miejsce użytkowania", "font1", color1, 415, 264);
DrawString("Osoba odpowiedzialna", "font1", color1, 415, 304);
// font3 becomes style 1 only after the labels are drawn, and the labels use font1.
font3 = Tabl("Tahoma",9,1); // B
// Returns two int2 values from the rmkal functions for rokKal/mcKal and 'S1'; they are read from
// query slot 0 into TROK.
SqlSetCommand(@" SELECT modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar)::int2, modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar)::int2  ");
SqlAddParameter("_rok", rokKal);
SqlAddParameter("_mc", mcKal);
SqlOpenQuery(0);
TROK = ReadSelect(0);
RunAlgor("COMBOSUB", 14);
A03();
} // Koniec metody A00

public void A03() {
// Odświeżam ekran
xx = 0;
// Fonts and colours are set again on every redraw, so A03 does not rely on A00. The later
// assignment wins, so color1 ends as "0;0;0".
font = Tabl("Verdana", 12, 0);
font1 = Tabl("Courier New", 10, 0);
font1 = Tabl("Arial", 10, 0);
font2 = Tabl("Verdana", 10, 0);
font3 = Tabl("Verdana", 10, 1);
color="0;0;0";
color1="0;0;139";
color1="0;0;0";
color2="120;28;16";
colorgr="0;128;0";
colored="240;0;0";
f="#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
T = ReadFieldPanel("KSSRODKI","id");
id = T[0];
// A non-empty id selects the fill branch; an empty one selects the blanking branch further down.
a = ((!IsEmpty(id) ? 1 : 0)==1);
if (a == true) {
STEWI = Tabl("","","","","","","","");
// The leading null column puts the year/month pairs at indices 1 to 8. lpad turns month 7 into
// "07", and coalesce turns a missing value into ''.
s1=@"
            				select
            					null::text,
            					coalesce(b_rok_pu::text,''),
            					coalesce(lpad(b_mc_pu::text,2,'0'),''),
            					coalesce(p_rok_pu::text,''),
            					coalesce(lpad(p_mc_pu::text,2,'0'),''),
            					coalesce(b_rok_ku::text,''),
            					coalesce(lpad(b_mc_ku::text,2,'0'),''),
            					coalesce(p_rok_ku::text,''),
            					coalesce(lpad(p_mc_ku::text,2,'0'),'')

            			from st_stewi s
            			where s.id=:_id

            		";
SqlSetCommand(s1);
SqlAddParameter("_id", id);
SqlOpenQuery(0);
STEWI = ReadSelect(0);
if (IsSelect == true) {
// Each pair becomes the year, a space and the two-digit month.
b_prrmm_p = STEWI[1] + " " + STEWI[2];
p_prrmm_p = STEWI[3] + " " + STEWI[4];
b_prrmm_k = STEWI[5] + " " + STEWI[6];
p_prrmm_k = STEWI[7] + " " + STEWI[8];
DrawString(b_prrmm_p, "font3", color, 820, 283, 1);
DrawString(p_prrmm_p, "font3", color, 960, 283, 1);
DrawString(b_prrmm_k, "font3", color, 820, 323, 1);
DrawString(p_prrmm_k, "font3", color, 960, 323, 1);
}
else {
// If no st_stewi row was read, both columns (x 820 and 960) are cleared, and zeros formatted with
// f are drawn from y 83 to 243.
for (var sss = 1; sss <= 2; sss++) {
if (sss == 1) {
xx = 820;}
else {
xx = 960;}
DrawString("", "font3", color, xx, 283, 1);
DrawString("", "font3", color, xx, 323, 1);
DrawString("", "font3", color, xx, 43, 1);
DrawString(Format(0, f), "font3", color, xx, 83, 1);
DrawString(Format(0, f), "font3", color, xx, 123, 1);
DrawString(Format(0, f), "font3", color, xx, 163, 1);
DrawString(Format(0, f), "font3", color, xx, 203, 1);
DrawString(Format(0, f), "font3", color, xx, 243, 1);
}
}

// Takes st_stdow rows for this id up to the calendar month, compared as 'yyyy-mm' text, ordered by
// date, number and id. st.ostatni is applied to each id column, which is then joined to its
// description, lowercased and cut to 35 characters. The result columns are place, department and
// person.
s3 = @"
		 select coalesce(substring(lower(miejsce.opis) for 35),''),
		 coalesce(substring(lower(dzial.opis) for 35),''),
		 coalesce(substring(lower(osoba.opis) for 35),'') from
		(
			select st.ostatni(id_st_osoba) as os, st.ostatni(id_st_dzial) as dz,
			 st.ostatni(id_st_miejsce) as mi from
			 ( select id_st_dzial,id_st_osoba,id_st_miejsce from st_stdow where id_st_stewi =:_id
		     and to_char(d_dowodu,'yyyy-mm'::text) <=to_char((:r||'-'||:m||'-'||'01')::date,'yyyy-mm'::text)
			 order by d_dowodu,nr_dowodu,id) f
		) s
		left join st_osoba osoba      on  s.os=osoba.id
		left join st_miejsce miejsce  on  s.mi=miejsce.id
		left join st_dzial dzial      on  s.dz=dzial.id

		";
SqlSetCommand(s3);
SqlAddParameter("_id", id);
SqlAddParameter("r", rokKal);
SqlAddParameter("m", mcKal);
SqlOpenQuery(3);
DANE = ReadSelect(3);
if (IsSelect == true) {
// Index 1 (department) is drawn first so the three values line up with the Dział, Miejsce and
// Osoba labels at y 224, 264 and 304.
DrawString(DANE[1], "font3", color, 680, 240, 1);
DrawString(DANE[0], "font3", color, 680, 280, 1);
DrawString(DANE[2], "font3", color, 680, 318, 1);
} else { // else czytania zapytania select 
DrawString("", "font3", color, 680, 240, 1);
DrawString("", "font3", color, 680, 280, 1);
DrawString("", "font3", color, 680, 318, 1);
} // Zakonczenie else czytania zapytania select (SELECT)
// The picture box is refreshed only in the branch that has an id.
RefreshPictureBox("KSSRODKI");
}
else {
DrawString(Format("", d), "font1", color, 670, 10, 1);
DrawString("", "font3", color, 820, 283, 1);
DrawString("", "font3", color, 960, 283, 1);
DrawString("", "font3", color, 820, 323, 1);
DrawString("", "font3", color, 960, 323, 1);
for (var ww = 1; ww <= 2; ww++) {
if (ww == 1) {
xx = 820;}
else {
xx = 960;}
DrawString("", "font3", color, xx, 43, 1);
DrawString(Format(0, f), "font3", color, xx, 83, 1);
DrawString(Format(0, f), "font3", color, xx, 123, 1);
DrawString(Format(0, f), "font3", color, xx, 163, 1);
DrawString(Format(0, f), "font3", color, xx, 203, 1);
DrawString(Format(0, f), "font3", color, xx, 243, 1);
}
} // Koniec else dla ifa, czyli if(a==true).
} // Koniec metody A03

public void A05() {
A03();
} // Koniec metody A05

public void A13() {
// The grid is refreshed only when the active combo is CBST.
if (Combo == "CBST") {
GridRefresh("KSSRODKI");
}
} // Koniec metody A13

}} // Koniec przestrzeni nazw
