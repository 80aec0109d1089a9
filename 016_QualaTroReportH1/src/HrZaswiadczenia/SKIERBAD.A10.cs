/*
 * Draws a one-page notice, in Polish, telling an employee that their medical fitness certificate
 * expires and periodic preventive examinations are required, and what follows if they are missed.
 * Every element is placed by Draw at an explicit position. p is the shared vertical cursor,
 * advanced between lines, and x tracks a horizontal offset for values printed inline. The header
 * and the name and address block come first, then the title, body text, warning and signature
 * lines.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
	public partial class SKIERBAD: ReportBase
	{

public void A10() {
{
	// The header joins TFirma[1] with datap formatted as day.month.year and sits 10 units above
	// the current p.
	Draw("STR", TFirma[1]+", dn. "+Format(datap,"dd.MM.yyyy")+" r.",
"Verdana",10,0,0,0,0,200,p-10,0,1);
	Draw("STR","        Pan(i)","Courier New",10,0,0,0,0,100,p,0,1);
	// t[1] and t[2] start 3 units right of the label column, and the dotted row drawn at p+1 runs
	// under them as a fill-in line.
	Draw("STR",t[1]+" "+t[2],"Courier New",10,1,0,0,0,103,p,0);
	Draw("STR","............................................","Courier New",10,0,0,0,0,100,p+1,0,0,1);
	p+=5;
	Draw("STR","zamieszkały(a)","Courier New",10,0,0,0,0,100,p,0,1);
	Draw("STR",t[3]+", "+t[5],"Courier New",9,1,0,0,0,103,p,0);
	Draw("STR","............................................","Courier New",10,0,0,0,0,100,p+1,0,0,1);
	p+=15;
	Draw("STR","Informacja o konieczności wykonania profilaktycznych badań lekarskich","Verdana",11,1,0,0,0,20,p,0);
	p+=5;
	Draw("STR","i konsekwencjach ich nie wykonania","Verdana",11,1,0,0,0,55,p,0);
	p+=15;
	Draw("STR","Informuję, że w dniu","Courier New",9,0,0,0,0,5,p,0);
	// The phrase was drawn starting at 5, so adding xDraw moves x past it and the bold date
	// follows inline. The same t[8] is reused below as the delivery deadline.
	x=5+xDraw;
	Draw("STR",t[8],"Courier New",10,1,0,0,0,x+(1),p,0);
	Draw("STR",".............","Courier New",9,0,0,0,0,x,p+1,0,0,1);
	x=x+xDraw;
	Draw("STR","traci ważność orzeczenie lekarskie stwierdzające zdolność Pana(i)","Courier New",9,0,0,0,0,x,p,0);
	p+=5;
	Draw("STR","do pracy na zajmowanym stanowisku. Oznacza to konieczność wykonania okresowych badań lekarskich ","Courier New",9,0,0,0,0,5,p,0);
	p+=5;
	Draw("STR","( skierowanie na te badania w załączeniu ) oraz dostarcznie zaświadczenia lekarkiego o zdolności","Courier New",9,0,0,0,0,5,p,0);
	p+=5;
	Draw("STR","wykonywania pracy do Działu Kadr najpóźniej do dnia","Courier New",9,0,0,0,0,5,p,0);
	x=5+xDraw;
	Draw("STR",t[8],"Courier New",10,1,0,0,0,x+(1),p,0);
	Draw("STR",".............","Courier New",9,0,0,0,0,x,p+1,0,0,1);
	x=x+xDraw;
	Draw("STR","Powyższe badania należy wykonać","Courier New",9,0,0,0,0,x,p,0);
	p+=5;
	Draw("STR","w Przychodni Lekarskiej, z którą","Courier New",9,0,0,0,0,5,p,0);
	x=5+xDraw;
	// TFirma[0] is placed inline after the clinic phrase, above a longer dotted line.
	Draw("STR",TFirma[0],"Courier New",9,1,0,0,0,x+(3),p,0);
	Draw("STR","..............................................................","Courier New",9,0,0,0,0,x,p+1,0,0,1);
	p+=5;
	Draw("STR","ma podpisaną umowę.","Courier New",9,0,0,0,0,5,p,0);
	p+=10;
	// The warning is hyphen-split and padded with spaces so each part fills one row, with 5 units
	// between rows.
	Draw("STR","Uwaga! Nie wykonanie badań lekarskich i nie dostarczenie zaświadczenia lekarskiego w terminie spowo-","Courier New",9,1,0,0,0,5,p,0);
	p+=5;
	Draw("STR","-duje nie dopuszczenie Pana(i) do pracy od dnia następnego, bez zachowania prawa do wynagrodzenia.  ","Courier New",9,1,0,0,0,5,p,0);
	p+=5;
	Draw("STR","Może również skutkować rozwiązaniem stosunku pracy ( zwolnienie dyscyplinarne ) z powodu ciężkiego    ","Courier New",9,1,0,0,0,5,p,0);
	p+=5;
	Draw("STR","naruszenia przez Pana(nią) jednego z podstawowych obowiązków pracowniczych, jakim jest obowiązek    ","Courier New",9,1,0,0,0,5,p,0);
	p+=5;
	Draw("STR","poddania się profilaktycznym badaniom lekarskim (Art. 52 § 1 pkt. 1 w związku z Art. 211 pkt.5 K.P.).","Courier New",9,1,0,0,0,5,p,0);
	p+=15;
	Draw("STR","Otrzymałem(am), dnia ....................","Courier New",10,0,0,0,0,5,p,0);
	p+=8;
	Draw("STR","Podpis pracownika .......................","Courier New",10,0,0,0,0,5,p,0);
	}
}
	}
}
