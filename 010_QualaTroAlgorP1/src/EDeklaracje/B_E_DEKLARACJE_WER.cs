/*
 * Reads the declaration version from the E_DEKLARACJE panel and the type from the view, passes
 * both to a database verification function, and shows its returned message if there is one.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.EDeklaracje
{
 public class B_E_DEKLARACJE_WER : AlgorBase
 {
    public void A00()
    {
TN =  ReadFieldPanel(new string[] { "E_DEKLARACJE", "nazwa", "wersja" });
typ = "";
TYP0 =  ReadView( ":typ_deklaracji" );
typ =  ToString(TYP0[0]); 
wersja =  TN[1];   SqlSetCommand("select place.e_pit_weryfikacja( ':typ_deklaracji',':rodzaj_deklaracji',:wersja, :rokKal :: int,:mcKal :: int)");
SqlAddParameterT<string>("typ_deklaracji"           ,typ          );
SqlAddParameterT<string>("wersja"                   ,wersja          );SqlOpenQuery();
 KOM =  ReadSelect();

// An empty first result column means the check found nothing to report, so no dialog appears.
if ( KOM[0] != "" ) { 
 ShowS( this,"Naciśnij Szczegóły aby zobaczyć komunikat", "Info", 0, KOM[0], 0  , 0  , 0);
 }
 }
}}
