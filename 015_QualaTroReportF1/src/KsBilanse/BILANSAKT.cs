/*
 * Sets up an input control for the balance-sheet report. It first assigns the shared fields that
 * describe the control (lengths, field and parameter names, colours). It then passes most of them
 * to WARS along with a query that supplies the choices, and finally calls ComboRokMc. The fields
 * are assigned first because WARS receives their current values as arguments.
 */
using System.Data.OleDb;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsBilanse
{
   // Zestawienie stron bilansowych
   public partial class BILANSAKT : ReportBase
   {
		public void A99()
		{
      // Only dropDownStyle, oper, lessThen and greaterThen from this block reach WARS below;
      // choiceList, maskEdit and equal are assigned here but not passed in that call.
      choiceList    =   "";
      dropDownStyle =   0;
      maskEdit      =   "";
			widocznosc    =   3;
			varName       =   "kon"                                                             ;
      fieldName     =   "s.konto"                                                         ;
      parName       =   "kkk"                                                             ;
      maxLength     =   10                                                              ;
      numLength     =   10                                                              ;
      dotLength     =   0                                                           ;
      // Colours are strings of three semicolon-separated components; backColor1 and backColor2 go
      // to WARS together with gradientStyle.
      foreColor     =   "0;0;0"                                                           ;
      backColor1    =   "230;232;222"                                                 	;
      backColor2    =   "237;235;224"                                                 	;
      gradientStyle =   0                                                                 ;
      oper          =   "" ;
      equal         =   "" ;
      lessThen      =   "" ;
      greaterThen   =   "" ;

			// The query returns wartosc twice, aliased v and k, with opis as o, limited to rows
			// whose kods is 'AKTPAS' and sorted by wartosc.
			WARS ("ComboBox",maxLength,numLength,dotLength,
                                                                     "select wartosc as v, wartosc as k,opis as o " +
                                                                     "from iksys.sl_literalny where kods='AKTPAS' order by wartosc",
                                                                                                    dropDownStyle,
                                                                     "C","ident","ident","ident",
                                                                     1,"Rodzaj wydruku ",foreColor,backColor1,backColor2,
                                                                           gradientStyle,
                                                                      oper,
                                                                      "AA",
                                                                      lessThen,
                                                                      greaterThen
                                                                                 ) ;

      // Runs only after WARS has been called.
      ComboRokMc(true);
		}
	}
}
