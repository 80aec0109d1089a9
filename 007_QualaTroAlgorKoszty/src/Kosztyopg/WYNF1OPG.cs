/*
 * Adds two methods to a report class. A99 sets inherited layout fields, passes them to WARS to
 * define two combo-box parameters, and then calls ComboRokMc(true). A90 reads company details from
 * iksys.v_firma through query slot 0 and stores them in TFirma.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyopg
{
 public partial class WYNF1OPG:ReportBase
   {
 public void A99()
 {
 // The assignments below set inherited fields that the WARS calls then read for their length,
 // colour and comparison arguments, so they must run before those calls.
 choiceList = ("")                                                                                 ;
 dropDownStyle = (0)                                                                               ;
 maskEdit = ("")                                                                                   ;
 widocznosc = (3)                                                                                  ;
 varName = ("kon")                                                                                 ;
 fieldName = ("s.konto")                                                                           ;
 parName = ("kkk")                                                                                 ;
 maxLength = (10)                                                                                  ;
 numLength = (10)                                                                                  ;
 dotLength = (0)                                                                                   ;
 foreColor = ("0;0;0")                                                                             ;
 backColor1 = ("230;232;222")                                                                      ;
 backColor2 = ("237;235;224")                                                                      ;
 gradientStyle = (0)                                                                               ;
 oper = ("")                                                                                       ;
 equal = ("")                                                                                      ;
 lessThen = ("")                                                                                   ;
 greaterThen = ("")                                                                                ;
 // The first combo gets the single value 'T' from a literal SQL row. Its three names and its label
 // are passed as literals, while sizes and colours come from the fields set above.
 WARS("ComboBox",maxLength,numLength,dotLength,("SELECT 'T' AS v,'T' as k"),dropDownStyle,maskEdit,("azeromc"),("zeromc"),("bzeromc"),(1),("Druk kalkulacje wystepujące w bm"),foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
 // The second combo lists N and M from a two-row union. Unlike the first call, it passes "N" where
 // the first passes the empty equal field.
 WARS("ComboBox",maxLength,numLength,dotLength,("select 'N' as k, 'N' as v union select 'M' as k, 'M' as v "),dropDownStyle,maskEdit,("arodz"),(""),(""),(1),("Rodzaj kalkulacji M - miesięcnie, N - narastająco "),foreColor,backColor1,backColor2,gradientStyle,oper,("N"),lessThen,greaterThen);
 ComboRokMc(true);
 }
 public void A90()
 {
// Query slot 0 is prepared here, and the same index must be given to SqlOpenQuery and ReadSelect
// to read this result.
SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
SqlOpenQuery(0, null);
// ReadSelect's result is cast to object[], so anything other than an array or null throws
// InvalidCastException.
TFirma = (object[])ReadSelect(0);
 }
    }
}
