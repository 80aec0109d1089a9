/*
 * Prints a fiscal receipt for the sale record selected in the SR02 panel and then starts a new
 * sale. It checks that the sale has no receipt number yet, counts its positions and stops if any
 * has zero quantity. Each position is saved to mg_paragony and sent to the printer as a line
 * between ParagBeg and ParagEnd. The returned receipt number is written back to the sale, and the
 * grid is reloaded for the same register, year and month.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
	public class SKLEPPARAGON : AlgorBase
	{
		public void A00()
		{
			if ((idfirm=="VIN"))
			{
				ShowM("Nie ta wersja programu !\n Najpierw uruchom wersje 1.","Sprzedaż",0,3);
				return;
			}
			
			il = RecCount();
			if (il > 0)
			{
dynamic id_velsavik = GetToolStripValue("SR02","SR02_id");
//Pobranie NR i informacji czy wydrukowany
SqlSetCommand(@" SELECT coalesce(nr_paragonu,0),coalesce(mg.mg_dowod_nr(:SR02.id),'') FROM mg_velsavik WHERE id =:SR02.id ",0);
SqlOpenQuery(0,null);
dynamic[] w2 = ReadSelect(0);

// A receipt number above zero means the sale was already printed; zero or negative means not yet.
if (!(w2[0] < 0 || w2[0] == 0))
{
	ShowM("Paragon już był wydrukowany !","Sklep",0,3);
	return;
}

id_rej = GetToolStripValue("SR02","SR02_id_mg_rejestry");
TRok = ReadField("rok_kal","mc_kal");

FocusPanel("SR02");

/* Pobranie ilosci w pozycji*/
s1=@"
            				SELECT count(*)
            				FROM mg_velsavik_pozycje poz
            				JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id AND poz.id_mg_velsavik =:SR02.id
            				AND velsavik.opera = '2' AND coalesce(velsavik.nr_paragonu,0) <= 0
            			";
SqlSetCommand(s1);
SqlOpenQuery(1,null);
// The count only includes sales with opera '2' and no receipt number, so other sales skip printing
// below.
TIlosc = ReadSelect(1);
/*Pobranie ilosci pozycji z zerowa iloscia*/
s2=@"
            				SELECT count(*)
            				FROM mg_velsavik_pozycje poz
            				JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id AND poz.id_mg_velsavik =:SR02.id
            				AND velsavik.opera = '2' AND coalesce(velsavik.nr_paragonu,0) <= 0 AND poz.ilosc=0
            			";

SqlSetCommand(s2);
SqlOpenQuery(3,null);
TIloscSpraw = ReadSelect(3);

/* WYBOR POZYCJI */
s1= @" SELECT velsavik.id, poz.lporz, poz.nazwa2, poz.ilosc, vat.st_vat_n, poz.cena3,
            				round(poz.cena3*poz.ilosc,2) as wartosc, jmiar.jmiar,
            				coalesce(poz.pr_rabatu,0)::decimal as pr_rabatu,
            				vat.st_vat , poz.id as poz_id
            				FROM mg_velsavik_pozycje poz
            				JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id AND velsavik.id = :SR02.id
            				JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            				JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id
            				ORDER BY poz.lporz
            			"; 

SqlSetCommand(s1);
SqlOpenQuery(2,null);
razem=0m;

s10=@" INSERT INTO mg_paragony (id_mg_sprzedaz,   id_mg_velsavik_pozycje, warix,   lporz,   TPoz2,   TPoz3,   TPoz4,   TPoz5,   TPoz6,   TPoz7,   TPoz8,   TPoz9)
            								VALUES (:_id_mg_sprzedaz, :_id_mg_velsavik_pozycje,   'A', :_lporz, :_TPoz2, :_TPoz3, :_TPoz4, :_TPoz5, :_TPoz6, :_TPoz7, :_TPoz8, :_TPoz9)
                            ";
                            
// With no qualifying positions nothing is printed, but a new record is still added at the end.
if (TIlosc[0]>0)
{
	if (TIloscSpraw[0]==0)
	{

ParagInit();
ParagBeg(ToInt(TIlosc[0]), ToString(w2[1]));
lporz=1;
old_id_poz=-1;
dynamic wiersz;
while(SqlRead(2,out wiersz))
{
	// Only the previous position id is remembered, so a repeated id is caught only when its rows
	// are adjacent in lporz order. Such a row, or one with a non-positive sale id, only triggers
	// the warning and is not printed.
	if (wiersz[0]>0 && old_id_poz!=wiersz[10])
	{
	old_id_poz = wiersz[10];
	SqlSetCommand(s10);
	SqlAddParameterT<long>("_id_mg_sprzedaz",id_velsavik);
  	SqlAddParameterT<long>("_id_mg_velsavik_pozycje",wiersz[10]);
  	SqlAddParameterT<long>("_lporz",lporz);
  	SqlAddParameterT<string>("_TPoz2",wiersz[2]);		// nazwa
   	SqlAddParameterT<decimal>("_TPoz3",wiersz[3]);		// ilosc w JM
   	SqlAddParameterT<decimal>("_TPoz4",wiersz[4]);		// vat
   	SqlAddParameterT<decimal>("_TPoz5",wiersz[5]);		// cena
   	SqlAddParameterT<decimal>("_TPoz6",wiersz[6]);		// wartość
   	SqlAddParameterT<string>("_TPoz7",wiersz[7]);		// jednostka
   	SqlAddParameterT<decimal>("_TPoz8",wiersz[8]);		// rabat
   	SqlAddParameterT<string>("_TPoz9",wiersz[9]);		// stawka vat
	
	SqlOpenDml();
	ParagLin(ToInt(lporz),ToString(wiersz[2]),ToDecimal(wiersz[3]),ToDecimal(wiersz[4]),ToDecimal(wiersz[5]),ToDecimal(wiersz[6]),wiersz[7],ToDecimal(wiersz[8]));
	// The total subtracts each line's discount percent, e.g. value 10.00 with rabat 5 adds 10.00 -
	// 0.50 = 9.50.
	razem = razem + wiersz[6] - wiersz[6]*wiersz[8]/100m;
			
	lporz=lporz+1;
	}
	else
	{
	Show("UWAGA : Sprawdź paragon - jest błąd - zresetuj program i drukarke fiskalną");
	}
	wiersz[0]=0;
	}
	
	nr_paragonu = ParagEnd(ToDecimal(razem), ToDecimal(0.0));
	razem=0m;
	
	// Storing the number returned by ParagEnd makes the check at the start refuse a second print
	// of this sale.
	SqlSetCommand(" UPDATE mg_velsavik SET nr_paragonu = :nr WHERE id = :SR02.id ",0);
	SqlAddParameterT<long>("nr", nr_paragonu);
	SqlOpenDml();
	wh="id_mg_rejestry = "+ToString(id_rej)+" AND rok_kal= "+ToString(TRok[0])+" AND mc_kal= "+ToString(TRok[1]);
	GridSelect("*", "mg_velsavik", wh, "","","","numer");
	FocusPanel("SR02");
}
else
{
	ShowM("Istnieją pozycje z zerową ilością! Popraw.","Sprzedaż",0,3);
	return;
}
}
// Runs after printing or when there was nothing to print. It saves a new SR02 record and opens a
// position row with the cursor on the barcode cell.
PanelFocus("SR02");
PanelAdd();
PanelSave();
PanelFocus("SR02POZ");
PanelAdd("SR02POZ");
PanelSetCurrentCell("SR02POZ","kod_kreskowy");
return;
}
}
}
}
