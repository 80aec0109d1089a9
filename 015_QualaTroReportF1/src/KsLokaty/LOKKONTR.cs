/*
 * Sets up the report's filter fields. It fills shared default settings, reads a year-month value
 * from the database, then registers eight inputs through WARS. Each WARS call passes the defaults
 * plus a control kind, variable name, column expression and caption. The query must run before the
 * range field is registered, because that field reads RokMc[0].
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsLokaty {
public partial class LOKKONTR:ReportBase {
  public void A99() {
    // Shared defaults passed positionally to every WARS call below; single calls override some of
    // them inline.
    this.choiceList="";
    this.dropDownStyle=0;
    this.maskEdit="";
    this.widocznosc=3;
    this.varName="rej";
    this.fieldName="rej.rejestr";
    this.parName="naz";
    this.maxLength=100;
    this.numLength=10;
    this.dotLength=0;
    this.foreColor="0;0;0";
    this.backColor1="230;232;222";
    this.backColor2="237;235;224";
    this.gradientStyle=0;
    this.oper="";
    this.equal="";
    this.lessThen="";
    this.greaterThen="";
    // Builds a year-month string: a :mcKal of 3 is padded to "03" and appended to :rokKal, giving
    // six characters.
    SqlSetCommand(" SELECT :rokKal||lpad(:mcKal::text,2,'0') ");
    SqlOpenQuery();
    this.RokMc=(Object[])ReadSelect();
    // Choice query for the bank combo, returning value/label pairs only for banks whose
    // konto_lokat is set.
    this.sel_bank=
    @"select id AS v, kods||' - '||opis AS k
      from sl_bank where konto_lokat is not null
    ";
    WARS(this,"ComboBox",maxLength,numLength,dotLength,sel_bank,dropDownStyle,
      maskEdit,"id_sl_bank","lok.id_sl_bank","",widocznosc,"Bank",
      foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
	WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,
      maskEdit,"nr_lok","d.nr_dowodu","",widocznosc,"Numer lokaty",
      foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,
      maskEdit,"nip","ko.nip","nip",widocznosc,"NIP",
      foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,
      maskEdit,"nr_kontr","ko.nr_kontr","nip",widocznosc,"Numer kontrahenta",
      foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS(this,"MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,
      maskEdit,"d_likw","data_rozwiazania","",widocznosc,"Data likwidacji",
      foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    // Six digits with no decimals fit the year-month string, which is passed with "<=" as this
    // field's value.
    WARS(this,"Currency",maxLength,6,0,choiceList,dropDownStyle,
      maskEdit,"prrmm_d","","",widocznosc,"Zakres danych",
      foreColor,"255;119;81",backColor2,gradientStyle,"<=",RokMc[0],lessThen,greaterThen);
    // Both checkboxes start with "=" and "0" as their operator and value.
    WARS(this,"CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,
        maskEdit,"salda","","",widocznosc,"Drukować same salda ?",
      foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
    WARS(this,"CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,
        maskEdit,"likwid","","",widocznosc,"Drukować zlikwidowane ?",
      foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
    x=1;
  }
}}
