/*
 * Prepares the form: reads a viewer parameter to set open_panel_tr01, sets fonts, colours and a
 * number format, draws the fixed field labels, then fetches two values computed from rokKal and
 * mcKal into TROK before running COMBOSUB and A03.
 */
namespace QualaTro.Algor.S1.AvSrodki
{
	public partial class TR01 : QualaTro.Algor.AlgorBase
	{

	public void A00()
	{
			SqlSetCommand(" SELECT coalesce(iksys.parametry('VIEWER_TR01'::text),'')");
			SqlOpenQuery(1);
			var TR11_=ReadSelect(1);
				// Only a first column equal to "1" sets the flag; any other value leaves
				// open_panel_tr01 as it was.
				if (TR11_[0]=="1") open_panel_tr01=true;
	popraw_numer=false;
	font = Tabl("Verdana",12,0);
	font1 = Tabl("Tahoma",9,0);
	font2 = Tabl("Tahoma",9,0);
	font3 = Tabl("Tahoma",9,0);
	color = "0;0;0";
	color1 ="0;0;139";
	color1 ="0;0;0";
	color2 ="120;28;16";
	colorgr="0;128;0";
	colored="240;0;0";
	// The format has three sections, for positive, negative and zero values, so zero shows as
	// 0.00.
	f="#### ### ### ##0.00;-#### ### ### ##0.00;0.00";

		DrawString("Dział","font1",color1,415,224);
		DrawString("Miejsce użytkowania","font1",color1,415,264);
		DrawString("Osoba odpowiedzialna","font1",color1,415,304);
	// font3 is reassigned before the header line, so that line is drawn with this second Tabl
	// value.
	font3 = Tabl("Tahoma",9,1);
		DrawString("Bilansowo                   Podatkowo","font3",color,745,5);
		DrawString("Stawka amortyzacji","font1",color1,720,24);
		DrawString("Umorzenie miesięczne","font1",color1,720,64);
		DrawString("Umorzenie roczne","font1",color1,720,104);
		DrawString("Wartość brutto","font1",color1,720,144);
		DrawString("Umorzenie narastające","font1",color1,720,184);
		DrawString("Wartość netto","font1",color1,720,224);

		DrawString("Rok mc startu umorzenia","font1",color1,720,264);
		DrawString("Rok mc zakończenia umorzenia","font1",color1,720,304);

			SqlSetCommand(" SELECT modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar)::int2, modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar)::int2  ");
		SqlAddParameter<short>("_rok",rokKal);
		SqlAddParameter<short>("_mc",mcKal);
		SqlOpenQuery(0);
			// TROK holds the row's two int2 results, rmkal_rm_r first and rmkal_rm_m second.
			TROK=ReadSelect(0);

			RunAlgor("COMBOSUB",14);
		A03();

		}
	}
}
