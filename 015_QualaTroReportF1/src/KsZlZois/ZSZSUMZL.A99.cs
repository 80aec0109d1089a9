/*
 * Configures the parameter form for a report on account states. A99 first sets shared default
 * fields on the ReportBase base class, then registers one control per WARS call, in a fixed order.
 * The controls are a ComboBox that picks the kind of statement, an account TextBox, two Currency
 * fields, and three CheckBoxes. A fourth CheckBox is added only for one firm. Last, the year/month
 * combos are enabled through ComboRokMc and ComboRokMc2.
 */
using System; using System.Collections; using System.Collections.Generic; using System.ComponentModel;
using Microsoft.CSharp.RuntimeBinder; using System.Drawing; using System.Text;
using System.IO; using System.Diagnostics;
namespace QualaTro.Report.F1.KsZlZois
{
public partial class ZSZSUMZL : QualaTro.Algor.ReportBase {public void A99()
{
// These fields must be set before the first WARS call, because each call reads them as arguments.
// widocznosc=3 reaches only the TextBox call; every other call passes 1 as a literal.
base.choiceList=""; base.dropDownStyle=0; base.maskEdit=""; base.widocznosc=3; base.varName="kon";
// numLength 10 and dotLength 0 go unchanged into every WARS call below.
base.fieldName="s.konto"; base.parName="kkk"; base.maxLength=1000; base.numLength=10; base.dotLength=0;
// Colours are "R;G;B" strings, so "0;0;0" is black. The TextBox call replaces backColor1 with its
// own value, while the other calls keep these.
base.foreColor="0;0;0"; base.backColor1="230;232;222"; base.backColor2 ="237;235;224"; base.gradientStyle=0;
// Empty strings here mean no comparison is attached. The Currency calls pass "" for oper as a
// literal rather than this field.
base.oper=""; base.equal=""; base.lessThen=""; base.greaterThen="";
// The choice list is an SQL query that yields nine rows, each a numeric value v (1 to 9) and a
// label k, sorted by v so the items appear as 1, 2, …, 9. The call passes dropdownstyle 1 in place
// of base.dropDownStyle (0), and null for parName and fieldName, so the value is kept only under
// varName "opcja".
WARS("ComboBox",base.maxLength,base.numLength,base.dotLength,@"
            select 1 as v,  'Bilans otwarcia' as k
            union
            select 2 as v,  'Korekta bilansu' as k
            union
            select 3 as v,  'Obroty miesięczne' as k
            union
            select 4 as v,  'Obroty roczne' as k
            union
            select 5 as v,  'Obroty narastające' as k
            union
            select 6 as v,  'Zestawienie sald' as k
            union
            select 7 as v,  'Zestawienie persald' as k
            union
            select 8 as v,  'Nowe konta' as k
            union
            select 9 as v,  'Bilans zamknięcia' as k
            order by v
            ",1,base.maskEdit,"opcja",null,null,1,"Rodzaj zestawienia stanów",base.foreColor,base.backColor1,base.backColor2,base.gradientStyle,base.oper,base.equal,base.lessThen,base.greaterThen); // typ kontrolki,maxlength,numlength,dotlength,choicelist,dropdownstyle,maskedit ,varName parName/fieldName,widocznosc/czy to jest oper,tytul/koment,forecolor,backcolor1(TextBox),backcolor2(TextBox),gradientstyle(TextBox),oper,equal,lessThen,greaterThen) //st
// This is the only call with a non-empty parName ("s.konto") and fieldName ("konto"), and the only
// one passing base.widocznosc (3).
WARS("TextBox",base.maxLength,base.numLength,base.dotLength,base.choiceList,base.dropDownStyle,base.maskEdit,"konto","s.konto","konto",base.widocznosc,"Konto księgowe",base.foreColor,"255;119;81",base.backColor2,base.gradientStyle,base.oper,base.equal,base.lessThen,base.greaterThen); // typ kontrolki,maxlength,numlength,dotlength,choicelist,dropdownstyle,maskedit ,varName parName/fieldName,widocznosc/czy to jest oper,tytul/koment,forecolor,backcolor1(TextBox),backcolor2(TextBox),gradientstyle(TextBox),oper,equal,lessThen,greaterThen) //kon
// The Currency fields have empty parName and fieldName, so their values are held only under
// varName (p31 here).
WARS("Currency",base.maxLength,base.numLength,base.dotLength,base.choiceList,base.dropDownStyle,base.maskEdit,"p31","","",1,"Kumulacja  I stopień",base.foreColor,base.backColor1,base.backColor2,base.gradientStyle,"",base.equal,base.lessThen,base.greaterThen); // typ kontrolki,maxlength,numlength,dotlength,choicelist,dropdownstyle,maskedit ,varName parName/fieldName,widocznosc/czy to jest oper,tytul/koment,forecolor,backcolor1(TextBox),backcolor2(TextBox),gradientstyle(TextBox),oper,equal,lessThen,greaterThen) //ks1
// Matches the previous call apart from varName p32 and its title.
WARS("Currency",base.maxLength,base.numLength,base.dotLength,base.choiceList,base.dropDownStyle,base.maskEdit,"p32","","",1,"Kumulacja II stopień",base.foreColor,base.backColor1,base.backColor2,base.gradientStyle,"",base.equal,base.lessThen,base.greaterThen); // typ kontrolki,maxlength,numlength,dotlength,choicelist,dropdownstyle,maskedit ,varName parName/fieldName,widocznosc/czy to jest oper,tytul/koment,forecolor,backcolor1(TextBox),backcolor2(TextBox),gradientstyle(TextBox),oper,equal,lessThen,greaterThen) //ks2
// The three CheckBoxes share every argument except varName and title.
WARS("CheckBox",base.maxLength,base.numLength,base.dotLength,base.choiceList,base.dropDownStyle,base.maskEdit,"pozabil","","",1,"Konta pozabilansowe",base.foreColor,base.backColor1,base.backColor2,base.gradientStyle,base.oper,base.equal,base.lessThen,base.greaterThen); // typ kontrolki,maxlength,numlength,dotlength,choicelist,dropdownstyle,maskedit ,varName parName/fieldName,widocznosc/czy to jest oper,tytul/koment,forecolor,backcolor1(TextBox),backcolor2(TextBox),gradientstyle(TextBox),oper,equal,lessThen,greaterThen) //pozabil
// Same arguments as the pozabil CheckBox, with its own varName and title.
WARS("CheckBox",base.maxLength,base.numLength,base.dotLength,base.choiceList,base.dropDownStyle,base.maskEdit,"wn_druk","","",1,"Drukować strone Wn konta",base.foreColor,base.backColor1,base.backColor2,base.gradientStyle,base.oper,base.equal,base.lessThen,base.greaterThen); // typ kontrolki,maxlength,numlength,dotlength,choicelist,dropdownstyle,maskedit ,varName parName/fieldName,widocznosc/czy to jest oper,tytul/koment,forecolor,backcolor1(TextBox),backcolor2(TextBox),gradientstyle(TextBox),oper,equal,lessThen,greaterThen) //wn_druk
// Last of the three shared-argument CheckBoxes.
WARS("CheckBox",base.maxLength,base.numLength,base.dotLength,base.choiceList,base.dropDownStyle,base.maskEdit,"ma_druk","","",1,"Drukować strone Ma konta",base.foreColor,base.backColor1,base.backColor2,base.gradientStyle,base.oper,base.equal,base.lessThen,base.greaterThen); // typ kontrolki,maxlength,numlength,dotlength,choicelist,dropdownstyle,maskedit ,varName parName/fieldName,widocznosc/czy to jest oper,tytul/koment,forecolor,backcolor1(TextBox),backcolor2(TextBox),gradientstyle(TextBox),oper,equal,lessThen,greaterThen) //ma_druk
// wersjad is set to true before the test, so it stays true for every firm; only "DALROZA" also
// gets a CheckBox under that name. The two ComboRokMc calls after the closing brace run for all
// firms, after every control has been registered.
base.wersjad=true;if (base.idfirm=="DALROZA"){
// This is the only call that passes oper "=" and equal 1, and it is made only when idfirm is
// "DALROZA".
WARS("CheckBox",base.maxLength,base.numLength,base.dotLength,base.choiceList,base.dropDownStyle,base.maskEdit,"wersjad","","",1,"Drukować dane +Bufor",base.foreColor,base.backColor1,base.backColor2,base.gradientStyle,"=",1,base.lessThen,base.greaterThen); // typ kontrolki,maxlength,numlength,dotlength,choicelist,dropdownstyle,maskedit ,varName parName/fieldName,widocznosc/czy to jest oper,tytul/koment,forecolor,backcolor1(TextBox),backcolor2(TextBox),gradientstyle(TextBox),oper,equal,lessThen,greaterThen) // wersjad
}base.ComboRokMc(true);base.ComboRokMc2(true);
}

}
}
