/*
 * Builds the filter form for a fixed-asset register report. It first sets shared defaults, then
 * registers one input per criterion through WARS, in the order the calls appear, and finishes with
 * ComboRokMc(true). Each WARS call receives a control type, size limits, an optional item query, a
 * mask, three names, a visibility value, a label, colours and operator/value settings.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2 {
  public partial class EWIDENCJAST : ReportBase {
    public void A99()
{
// These fields supply the default arguments for the WARS calls below; varName, fieldName and
// parName are set here but are not passed in those calls.
choiceList = "";
dropDownStyle = 0;
maskEdit = "";
widocznosc = 3;
varName = "kon";
fieldName = "s.konto";
parName = "kkk";
maxLength = 100;
numLength = 10;
dotLength = 0;
foreColor = "0;0;0";
backColor1 = "230;232;222";
backColor2 = "237;235;224";
gradientStyle = 0;
oper = "";
equal = "";
lessThen = "";
greaterThen = "";
// Item queries return pairs, with v as the value and k as the shown text. Here "B" goes in the
// slot where other calls pass equal, and 1 replaces dropDownStyle.
WARS("ComboBox",maxLength,numLength,dotLength,
"select 'B' as v, 'B' as k union select 'P' as v, 'P' as k",1,maskEdit,"atypam","typam","btypam",widocznosc,"Typ amortyzacji",foreColor,backColor1,backColor2,gradientStyle,oper,"B",lessThen,greaterThen);
WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"anrinw","nrinw","bnrinw",widocznosc,"Numer inwentarzowy",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"anazwa","nazwa","bnazwa",widocznosc,"Nazwa ŚT",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("ComboBox",maxLength,numLength,dotLength,
"select id as v,kods||' '||opis as k from st_rodzs",dropDownStyle,maskEdit,"aid_st_rodzs","id_st_rodzs","bid_st_rodzs",3,"S-ŚT, W-Wyposaż. N-WNiP",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
// In PostgreSQL, distinct on (kods) keeps one row per code: the first by prrmm ascending, with
// nulls sorted last. This is the only call that passes a mask, "C", and a prefixed field, k.kods.
WARS("ComboBox",maxLength,numLength,dotLength,
"select distinct on (kods) kods as v,kods||' '||opis as k from st_kst order by kods,prrmm nulls last",dropDownStyle,"C","akods","k.kods","bkods",3,"Klasyfikacja KŚT",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"grupa","grupa","grupa",widocznosc,"Grupa",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"aanalityka","analityka","banalityka",widocznosc,"Analityka 010/070",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("ComboBox",maxLength,numLength,dotLength,
"select id as v,kods||' '||opis as k from st_wlas order by k",dropDownStyle,maskEdit,"aid_st_wlas","id_st_wlas","bid_st_wlas",3,"Typ własności",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_fabryczny","nr_fabryczny","nr_fabryczny",widocznosc,"Numer fabryczny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
// Both check boxes pass the operator "=" with the value "0". This one has empty field names; the
// next binds to e.pozabil and passes 3 as dropDownStyle.
WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"drukli","","",1,"Drukować środki zlikwidowane ?",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
WARS("CheckBox",maxLength,numLength,dotLength,choiceList,3,maskEdit,"pozabil","e.pozabil","",1,"Ewidencja pozabilansowa ?",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
// coalesce turns a missing liquidation date into 2099-12-31. An asset with no b_datli therefore
// satisfies the ">=" comparison against rok whenever rok is earlier than that date.
WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"b_datli","coalesce(b_datli,'2099-12-31')","b_datli",1,"Data likwidacji ",foreColor,backColor1,backColor2,gradientStyle,">=",rok,lessThen,greaterThen);
WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"dataf","dataf","dataf",1,"Data nabycia ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"b_dat1p","b_dat1p","b_dat1p",1,"Data przyjęcia ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
// Both later name slots are empty here, as for drukli, so only "umstop" names this combo.
WARS("ComboBox",maxLength,numLength,dotLength,
"select 'M' as v, 'M - w miesiącu' as k union select 'R' as v, 'R - w roku' as k",dropDownStyle,maskEdit,"umstop","","",widocznosc,"Umorzenie 100% (M -w mc ,R -w roku)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
// Runs after every WARS call, with true as its only argument.
ComboRokMc(true);
}
}
}
