/*
 * Lays out a one-page notice about an expiring medical fitness certificate and the periodic
 * check-up the employee must take. A10 does this with a fixed series of Draw calls. Each call
 * places either a printed label or a data value: company entries from TFirma, employee entries
 * from t, and the date datap. The shared field p holds the vertical position, and A10 moves it
 * down after each line.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrZleceniowka
{
    public partial class SKIERBADZLEC : ReportBase
    {
        /// <summary>
        /// Starts drawing at the caller's p and leaves p 113 units lower
        /// (5+15+5+15+5+5+5+5+10+5+5+5+5+15+8), so any later drawing continues below the signature
        /// line.
        /// </summary>
        public void A10()
        {
            // The place-and-date header is drawn at p-10, above the addressee block, and p is not
            // advanced for it.
            Draw("STR",TFirma[1]+", dn. "+Format(datap, "dd.MM.yyyy")+" r.","Verdana",10,0,0,0,0,200,p-10,0,1);
            Draw("STR","        Pan(i) ............................................","Courier New",10,0,0,0,0,70,p,0);
            Draw("STR",t[1]+" "+t[2],"Courier New",10,1,0,0,0,110,p-1,0);
            p+=5;
            Draw("STR","zamieszkały(a) ............................................","Courier New",10,0,0,0,0,70,p,0);
            Draw("STR",t[4],"Courier New",9,1,0,0,0,110,p-1,0);
            p+=15;
            Draw("STR","Informacja o konieczności wykonania profilaktycznych badań lekarskich","Verdana",11,1,0,0,0,20,p,0);
            p+=5;
            Draw("STR","i konsekwencjach ich nie wykonania","Verdana",11,1,0,0,0,55,p,0);
            p+=15;
            Draw("STR","Informuję, że w dniu ............ traci ważność orzeczenie lekarskie stwierdzające zdolność Pana(i)","Courier New",9,0,0,0,0,5,p,0);
            // The same t[8] fills both dotted date gaps, here at x 49 and again at x 110.
            Draw("STR",t[8],"Courier New",10,1,0,0,0,49,p-1,0);
            p+=5;
            Draw("STR","do pracy na zajmowanym stanowisku. Oznacza to konieczność wykonania okresowych badań lekarskich ","Courier New",9,0,0,0,0,5,p,0);
            p+=5;
            Draw("STR","( skierowanie na te badania w załączeniu ) oraz dostarcznie zaświadczenia lekarkiego o zdolności","Courier New",9,0,0,0,0,5,p,0);
            p+=5;
            Draw("STR","wykonywania pracy do Działu Kadr najpóźniej do dnia ............ Powyższe badania należy wykonać","Courier New",9,0,0,0,0,5,p,0);
            Draw("STR",t[8],"Courier New",10,1,0,0,0,110,p-1,0);
            p+=5;
            Draw("STR","w Przychodni  Lekarskiej, z którą ..............................................................","Courier New",9,0,0,0,0,5,p,0);
            Draw("STR",TFirma[0],"Courier New",9,1,0,0,0,80,p-1,0);
            p+=5;
            Draw("STR","ma podpisaną umowę","Courier New",9,0,0,0,0,5,p,0);
            p+=10;
            // The warning text is broken into fixed lines by hand, with the word split across
            // lines by hyphens, because Draw is given whole strings.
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
            Draw("STR","Podpis pracownika ..................","Courier New",10,0,0,0,0,5,p,0);
        }
    }
}
