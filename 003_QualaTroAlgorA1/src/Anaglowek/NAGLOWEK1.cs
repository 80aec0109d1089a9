/*
 * Draws a report header. It reads company data from v_firma_naglowek and prints the system title
 * with the trimmed version. It stacks the company lines on the left in steps of 4 from height 8.
 * It may then print the place, date and time and a page number on the right. Last, it centres the
 * report name and its range, and may call DruSel.
 */
using System;
using QualaTro.Algor;
namespace QualaTro.Algor.A1.Anaglowek
{
	public class NAGLOWEK1:AlgorBase
	{
		public void A00()
		{
dynamic[] wersja = ReadView(":trimmedVersion");
string Wydruk = "";
// Wydruk stays empty when the view returns no row or a null, so the title then shows no version.
if (wersja.Length != 0 && wersja[0] != null){ Wydruk = (string)(wersja[0]);};
SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,miejsdata,godzmin,miejsc FROM iksys.v_firma_naglowek ");
SqlOpenQuery(77);
TFIRMA = (object[])(ReadSelect(77));
// lpn counts the optional second and third name lines, so LineMove below shifts by 22 plus that
// count.
lpn = 0;
Draw("STR","Zintegrowany System Zarządzania <eden> "+Wydruk,"Verdana",7,0,207,207,207,110,5,0);
poz_nag = 8;
Draw("STR",TFIRMA[0],"Verdana",10,1,0,0,0,10,poz_nag,0);
poz_nag = (poz_nag) +4;
if(!IsEmpty(TFIRMA[1]))
{
Draw("STR",TFIRMA[1],"Verdana",10,1,0,0,0,10,poz_nag,0);
poz_nag = (poz_nag) +4;
lpn = ((lpn)+1);
};
if(!IsEmpty(TFIRMA[2]))
{
Draw("STR",TFIRMA[2],"Verdana",10,1,0,0,0,10,poz_nag,0);
poz_nag = (poz_nag) +4;
lpn = ((lpn)+1);
};
Draw("STR",TFIRMA[3],"Verdana",10,0,0,0,0,10,poz_nag,0);
poz_nag = (poz_nag) +4;
Draw("STR",TFIRMA[4]+" "+TFIRMA[5],"Verdana",10,0,0,0,0,10,poz_nag,0);
poz_nag = (poz_nag) +4;
Draw("STR",TFIRMA[6],"Verdana",10,0,0,0,0,10,poz_nag,0);
raport_miejsce_data = TFIRMA[7];
// Restarting at 8 puts the right-hand column level with the first company line.
poz_nag = 8;
// True when the report name matches the DRUKDATARAPORT parameter as a whole-string regex; a null
// name becomes '<><>'. A true result turns off the place and date lines.
SqlSetCommand(" SELECT coalesce(:_rap ::text,'<><>')~('^('||coalesce(iksys.parametry('DRUKDATARAPORT'::text),'')||')$') ");
SqlAddParameterT<string>("_rap",raport);
SqlOpenQuery(71);
DD = (object[])(ReadSelect(71));
if(DD[0]){ raport_data = false;};
if(!(raport_data == false))
{
raport_miejsce_data = TFIRMA[9]+", dn. "+DataNowS("dd.MM.yyyy")+" r.";
Draw("STR",raport_miejsce_data,"Verdana",10,0,0,0,0,280,poz_nag,0,1);
poz_nag = ((poz_nag)+4);
Draw("STR",DateTime.Now.ToString("HH:mm"),"Verdana",10,0,0,0,0,280,poz_nag,0,1);
poz_nag = ((poz_nag)+4);
};
if(!IsEmpty(raport_strona) && raport_strona)
{
Draw("NRS","Strona + | Strona +/ *","Verdana",10,0,0,0,0,280,poz_nag,0,1);
};
if(!IsEmpty(raport_move) && raport_move)
{
LineMove(1,(22)+(lpn));
};
raport_dp2 = ToInt(LengthText(raport_nazwa,"Verdana",11,1));
// Centres the text on x = 140; for example, a width of 40 gives x = 120.
x = 140-(raport_dp2/2d);
Draw("STR",raport_nazwa,"Verdana",11,1,0,0,0,x,20,0);
zakres = "";
// With "A" and "B" the range is "A - B". Equal values print once, and if only one is set, that one
// prints.
if(!IsEmpty(raport_nazwa_rm1) && !IsEmpty(raport_nazwa_rm2))
{
if(raport_nazwa_rm1 == raport_nazwa_rm2)
{
zakres = raport_nazwa_rm1;
}
else
{
zakres = raport_nazwa_rm1+" - "+raport_nazwa_rm2;
}
}
else
{
if(!IsEmpty(raport_nazwa_rm1))
{
zakres = raport_nazwa_rm1;
}
else
{
zakres = raport_nazwa_rm2;
};
};
raport_dp2 = ToInt(LengthText(zakres,"Verdana",10,1));
x = 140-(raport_dp2/2d);
Draw("STR",zakres,"Verdana",10,1,0,0,0,x,25,0);
// DruSel runs only when a variable named selekcja exists and is true.
if(!IsEmpty(raport_selekcja) && raport_selekcja && IsVar("selekcja"))
{
if((ToBool(selekcja)))
{
DruSel();
};
};
		}
	}
}
