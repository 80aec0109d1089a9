/*
 * Builds a report of clients whose legal status starts with KF or ZF and whose correspondence
 * address looks different from their residence address. A00 is the entry point. It opens the
 * filtered query through A90, sets up the header, and asks whether residence addresses should also
 * be printed. It then sorts the result set. A01 prints one numbered client row followed by its
 * address lines, using the answer stored in zam. Init defines the cell widths and colours for each
 * row style.
 */
namespace QualaTro.Report.F1.LanbeNor
{         //  KS23DRU2 - mt_login, status_prawny, imie itd
 using System;
 using System.Linq;
 using System.Drawing;
 using QualaTro.Algor;

public class KS23DRU2 : ReportBase
{
	public void A90()
	{

		// The ~ operator is a PostgreSQL regex match. A row qualifies if kod differs from kod_k,
		// or if adres_k does not contain ulica. For example, with kod '00-001', kod_k '00-001',
		// ulica 'Polna' and adres_k 'ul. Lesna 5', the row is included. A null kod_k or adres_k
		// makes its own test null, so that test alone never includes the row. When ulica is null,
		// the pattern becomes '%%', which matches any non-null adres_k.
		s1 = @"
            	select mt_login,status_prawny, imie, nazwisko,
            		  ulica, nr_domu, nr_lokalu, kod, poczta,
            		  adres_k, kod_k, poczta_k, kraj_k
            	from :select
            	where upper(status_prawny)~('^KF|^ZF')
            	and( ( coalesce(kod,'') <> kod_k) or (upper(adres_k) not like upper('%'||coalesce(ulica,'')||'%') )  )
            	and (adres_k is not null or kod_k is not null or poczta_k is not null or kraj_k is not null)
               ";
		this.SqlSetCommand(s1);
		SqlOpenQuery(0);
	}
	public void A91()
	{ 
		raport_strona =true;
		raport_move=true;
		raport_nazwa="Klienci adresy korespondencyjne";
		raport_nazwa_rm1="";
		raport_nazwa_rm2="";
		raport_selekcja=true;
		
		RunAlgor("NAGLOWEK0");

		// The five header captions line up with the 5X, 6X, 4X, 27X and 32X cells that Init
		// defines for n01.
		DruP(new String[] {"n01",
		"Lp.",
		"Login",
		"St",
		"Imię",
		"Nazwisko"});
	}
	public void A00()
	{
		raport = "KS23DRU2";

		A90(); // Initial select

		Header(raport , 91); // Nagłówek
		lp = 0;
		zam = "N";
		// The default answer is "N". Only an exact uppercase "T" turns on the residence line in
		// A01.
		zam = MyInputBox("TextBox" , "Czy drukować dodatkowo adres zamieszkania T/N ?"  , zam  , "");
		// On Cancel or an empty answer, the method returns before the sort is set up.
		if ((zam == "Cancel") || (IsEmpty(zam)) ) 
		{
			return;
		}
			
		// The order and cumulation tables both hold only column index 0, which is mt_login in the
		// select list.
		TOrder = Tabl(new Object[] { 0 });
		TKumul = Tabl(new Object[] { 0 });
		this.SqlSorti("t" , TOrder , TKumul);	
	}

public void A01()
	 {
	// lp was reset to 0 in A00, so the first printed client gets number 1.
	lp = lp + 1;

	DruP("p01",
		lp,
		t[0],
		t[1],
		t[2],
		t[3]);
	if (zam == "T")
		{
			// The residence line takes ulica, nr_domu, kod and poczta. It leaves out nr_lokalu,
			// which is t[6].
			DruP("s01",
			"Adr zam",
			t[4] + " " + t[5] + ", " + t[7] + " " + t[8]);
		}
	
	// The correspondence line is printed for every client, whatever the answer in zam.
	DruP("s01",
		"Adr kor",
		t[9] + ", " + t[10] + " " + t[11] + "  " + t[12]);

	}
 public override void Init()
{
// Each style name gets one cell per Rtf call, with its width given as the second argument. The n
// and p styles use the five column widths, and the s styles use an 8-wide label cell plus an
// 84-wide address cell.
Rtf("n00", "5X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
Rtf("n00", "6X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
Rtf("n00", "4X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
Rtf("n00", "27X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
Rtf("n00", "32X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
Rtf("n01", "5X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
Rtf("n01", "6X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
Rtf("n01", "4X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
Rtf("n01", "27X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
Rtf("n01", "32X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
Rtf("p00", "5X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
Rtf("p00", "6X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
Rtf("p00", "4X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
Rtf("p00", "27X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
Rtf("p00", "32X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
Rtf("p01", "5X",Fonts.CourierNew10Bold , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "6X",Fonts.CourierNew10Bold , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "4X",Fonts.CourierNew10Bold , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "27X",Fonts.CourierNew10Bold , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "32X",Fonts.CourierNew10Bold , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("s00", "8X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
Rtf("s00", "84X",Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
Rtf("s01", "8X",Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("s01", "84X",Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

 // These calls set the spacing, font and borders of the n01 header, p01 client and s01 address
 // rows that DruP prints.
 FormatRow("n01",2,0,0,0,0,Fonts.CourierNew12, KnownColor.Black);
 TopBorder("n01",0,5,0,0, KnownColor.Black);
 BottomBorder("n01",0,5,0,0,0, KnownColor.Black);

 FormatRow("p01",4,0,0,2,2,Fonts.CourierNew12, KnownColor.Black);
 TopBorder("p01",0,5,0,2, KnownColor.Black);
 BottomBorder("p01",0,5,0,2,0, KnownColor.Black);

 FormatRow("s01",4,0,0,2,0,Fonts.CourierNew12, KnownColor.Black);
 TopBorder("s01",0,2,0,2, KnownColor.Black);
 BottomBorder("s01",0,2,0,0,0, KnownColor.Black);
}
 }
}
