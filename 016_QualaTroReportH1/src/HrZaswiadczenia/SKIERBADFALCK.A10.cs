/*
 * Lays out a one-page printed notice by calling Draw for each text run, at a left offset and a
 * vertical position p that grows after each row, so the rows stack in call order. Values from t
 * and TFirma[0] are placed into the fixed wording, each drawn just right of a dotted line one unit
 * lower that serves as a blank.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrZaswiadczenia {
    public partial class SKIERBADFALCK : ReportBase {
		public void A10() {
			// The date datap and TFirma[0] head the page; every later row adds to p, so changing
			// one step moves all rows below it.
			Draw(this,"STR",TFirma[0] + ", dn. " + Format(datap,"dd.MM.yyyy") + " r.","Verdana",10,0,0,0,0,200,p,0,1);
			p += 15;
			Draw(this,"STR","        Pan(i)","Courier New",10,0,0,0,0,100,p,0,1);
			// t[1] and t[2] share the row's p and start three units right of the dotted line, so
			// they sit on that blank.
			Draw(this,"STR",t[1] + " " + t[2],"Courier New",10,1,0,0,0,103,p,0);
			Draw(this,"STR","............................................","Courier New",10,0,0,0,0,100,p+1,0,0,1);
			p += 5;
			Draw(this,"STR","zamieszkały(a)","Courier New",10,0,0,0,0,100,p,0,1);
			Draw(this,"STR",t[3] + ", " + t[5],"Courier New",9,1,0,0,0,103,p,0);
			Draw(this,"STR","............................................","Courier New",10,0,0,0,0,100,p+1,0,0,1);
			p += 15;
			Draw(this,"STR","Informacja o konieczności wykonania profilaktycznych badań lekarskich","Verdana",11,1,0,0,0,20,p,0);
			p += 5;
			Draw(this,"STR","i konsekwencjach ich nie wykonania","Verdana",11,1,0,0,0,55,p,0);
			p += 15;
			Draw(this,"STR","Informuję, że w dniu","Courier New",9,0,0,0,0,5,p,0);
			// x is set from xDraw read just after the sentence is drawn, so t[8] follows that
			// sentence; the next step adds xDraw again to place the text after the date.
			x = 5+xDraw;
			Draw(this,"STR",t[8],"Courier New",10,1,0,0,0,x+1,p,0);
			Draw(this,"STR",".............","Courier New",9,0,0,0,0,x,p+1,0,0,1);
			x = x+xDraw;
			Draw(this,"STR","traci ważność orzeczenie lekarskie stwierdzające zdolność Pana(i)","Courier New",9,0,0,0,0,x,p,0);
			p += 5;
			Draw(this,"STR","do pracy na zajmowanym stanowisku. Oznacza to konieczność wykonania okresowych badań lekarskich ","Courier New",9,0,0,0,0,5,p,0);
			p += 5;
			Draw(this,"STR","( skierowanie na te badania w załączeniu ) oraz dostarczenie zaświadczenia lekarskiego o zdolności","Courier New",9,0,0,0,0,5,p,0);
			p += 5;
			Draw(this,"STR","wykonywania pracy do Działu Kadr najpóźniej do dnia","Courier New",9,0,0,0,0,5,p,0);
			x = 5+xDraw;
			// The same t[8] value fills the deadline as well as the expiry date.
			Draw(this,"STR",t[8],"Courier New",10,1,0,0,0,x+1,p,0);
			Draw(this,"STR",".............","Courier New",9,0,0,0,0,x,p+1,0,0,1);
			x = x+xDraw;
			Draw(this,"STR","Powyższe badania należy wykonać","Courier New",9,0,0,0,0,x,p,0);
			p += 5;
			Draw(this,"STR","w Przychodni  Lekarskiej, z którą","Courier New",9,0,0,0,0,5,p,0);
			x = 5+xDraw;
			// TFirma[0] is reused for the clinic row, offset by 3 instead of 1.
			Draw(this,"STR",TFirma[0],"Courier New",9,1,0,0,0,x+3,p,0);
			Draw(this,"STR","..............................................................","Courier New",9,0,0,0,0,x,p+1,0,0,1);
			p += 5;
			Draw(this,"STR","ma podpisaną umowę.","Courier New",9,0,0,0,0,5,p,0);
			// Gaps of 10 here and 15 below set the warning paragraph apart.
			p += 10;
			Draw(this,"STR","Uwaga! Nie wykonanie badań lekarskich i nie dostarczenie zaświadczenia lekarskiego w terminie spowo-","Courier New",9,1,0,0,0,5,p,0);
			p += 5;
			Draw(this,"STR","-duje nie dopuszczenie Pana(i) do pracy od dnia następnego, bez zachowania prawa do wynagrodzenia.  ","Courier New",9,1,0,0,0,5,p,0);
			p += 5;
			Draw(this,"STR","Może również skutkować rozwiązaniem stosunku pracy ( zwolnienie dyscyplinarne ) z powodu ciężkiego    ","Courier New",9,1,0,0,0,5,p,0);
			p += 5;
			Draw(this,"STR","naruszenia przez Pana(nią) jednego z podstawowych obowiązków pracowniczych, jakim jest obowiązek    ","Courier New",9,1,0,0,0,5,p,0);
			p += 5;
			Draw(this,"STR","poddania się profilaktycznym badaniom lekarskim (Art. 52 § 1 pkt. 1 w związku z Art. 211 pkt.5 K.P.).","Courier New",9,1,0,0,0,5,p,0);
			p += 15;
			// The receipt date and signature stay dotted blanks to be filled in by hand.
			Draw(this,"STR","Otrzymałem(am), dnia ....................","Courier New",10,0,0,0,0,5,p,0);
			p += 8;
			Draw(this,"STR","Podpis pracownika .......................","Courier New",10,0,0,0,0,5,p,0);
		}//A10
	}//SKIERBADFALCK
}
