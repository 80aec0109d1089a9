/*
 * Builds an hours report: sets the visibility of the eight hour columns, works out where an export
 * text file goes, runs algorithms 89, 88 and 90 and header 91, then sorts rows and, when licz is
 * above zero, prints a RAZEM totals row into p02. When zapis is set, a text file with a fixed
 * header is opened first and saved last. licz and the span fields are reset just before the sort,
 * and licz is tested after it.
 */
using System;
using System.Linq;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
	public partial class SITGODZPR : ReportBase
	{ 
		public void A00()
		{


ColumnHide("p34","Godz. ilość",true);
ColumnHide("p35","Godz. 100%",true);
ColumnHide("p36","Godz. 50%",true);
ColumnHide("p37","Godz. szkodliwe",true);
ColumnHide("p38","Godz. dyżur",true);
ColumnHide("p39","Godz. noc",true);
ColumnHide("p40","Godz. normatywne",true);
ColumnHide("p41","Godz. szk ponadnorm",false);

// TEXPORT holds a path then a file name; it stays c: with an empty name unless grupa is given.
TEXPORT=Tabl("c:","");

if(!IsEmpty(grupa))
{
// Both sides are cast to text, so grupa is matched as a string.
sd=@"
			select eksport_sciezka,eksport_plik from zallelor_karty_grupy where id::text=:_id::text
		";
SqlSetCommand(sd);
SqlAddParameter("_id",grupa);
SqlOpenQuery(0);
TEXPORT=ReadSelect(0);
}

if(zapis)
{
TxtOpen();
// Each header line is padded to 80 characters.
TxtWriteLn(PadRight("DOKUMENTY_POZYCJE",80));
TxtWriteLn(PadRight("SYMBOL~NUMER~POZYCJA~NUMERE~NUMERR~SKŁADNIK~KONTO_S~KONTO_A~DNI~GODZINY~PROCENT",80));
}

RunAlgor(raportShort,89);
RunAlgor(raportShort,88);
RunAlgor(raportShort,90);
Header(raportShort,91);

// The sp_ and SP_ span fields all start from Span(), stored as text.
sp_ile=ToString(Span());
sp_100=ToString(Span());
sp_050=ToString(Span());
sp_szk=ToString(Span());
sp_dyz=ToString(Span());
sp_noc=ToString(Span());
sp_nor=ToString(Span());
sp_szk_sw=ToString(Span());

SP_ile=ToString(Span());
SP_100=ToString(Span());
SP_050=ToString(Span());
SP_szk=ToString(Span());
SP_dyz=ToString(Span());
SP_noc=ToString(Span());
SP_nor=ToString(Span());
SP_szk_sw=ToString(Span());

licz=0;

// TOrder lists columns 0 and 5; TKumul lists column 2.
TOrder=Tabl(0,5);
TKumul=Tabl(2);

SqlSorti("t",TOrder,TKumul);

if(licz>0)
{
// Hours and minutes are joined as text with a dot, so 7 h 5 min becomes 7.05 and 7 h 50 min becomes
// 7.50. The minutes show as decimal digits, not as a fraction of an hour.
Traz[0]=ToDecimal(ToString(SpanToX(SP_ile,"h"))+"."+ToString(SpanToX(SP_ile,"m")).PadLeft(2,'0'));
Traz[1]=ToDecimal(ToString(SpanToX(SP_100,"h"))+"."+ToString(SpanToX(SP_100,"m")).PadLeft(2,'0'));
Traz[2]=ToDecimal(ToString(SpanToX(SP_050,"h"))+"."+ToString(SpanToX(SP_050,"m")).PadLeft(2,'0'));
Traz[3]=ToDecimal(ToString(SpanToX(SP_szk,"h"))+"."+ToString(SpanToX(SP_szk,"m")).PadLeft(2,'0'));
Traz[4]=ToDecimal(ToString(SpanToX(SP_dyz,"h"))+"."+ToString(SpanToX(SP_dyz,"m")).PadLeft(2,'0'));
Traz[5]=ToDecimal(ToString(SpanToX(SP_noc,"h"))+"."+ToString(SpanToX(SP_noc,"m")).PadLeft(2,'0'));
Traz[6]=ToDecimal(ToString(SpanToX(SP_nor,"h"))+"."+ToString(SpanToX(SP_nor,"m")).PadLeft(2,'0'));
Traz[7]=ToDecimal(ToString(SpanToX(SP_szk_sw,"h"))+"."+ToString(SpanToX(SP_szk_sw,"m")).PadLeft(2,'0'));

// The row is null, RAZEM, null, then Tnic, then the eight Traz totals.
TT=Tabl(null,"RAZEM",null);
TT=TablAddT(TT,Tnic);
TT=TablAddT(TT,Traz);
DruT("p02",TT);
}

if(zapis)
  {
  // Without a group, the file is saved to c: as SITCZASPRACY; with a group, it takes the path and
  // name read from the group.
  if(IsEmpty(grupa))
    {
    TxtSave(0,"c:","SITCZASPRACY","",4);
    }  
  else
    {
    TxtSave(0,TEXPORT[0],TEXPORT[1],"TXT",4);
    }
  }
		}  



	}
}
