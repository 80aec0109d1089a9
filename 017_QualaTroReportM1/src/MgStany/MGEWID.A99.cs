/*
 * Sets up the input controls for a stock report. A99 first assigns shared layout and colour
 * fields, then calls WARS once per control in display order, passing its control type, a choice
 * source (an SQL query, a choice list or empty), its names, a label and the shared colours.
 * Because most calls pass the same shared fields, changing one of them changes every control that
 * uses it. ComboRokMc and ComboRokMc2 run after all the WARS calls.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
  public partial class MGEWID : ReportBase {
    public void A99() {
      choiceList = ""; dropDownStyle=0; maskEdit="";
      // widocznosc is passed only by the date control; every other call passes the literal 1 in
      // that position.
      widocznosc= 3;  varName="sli"; fieldName="indek"; parName="kkk";
      maxLength=100; numLength = 10; dotLength= 0;
      foreColor="0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224";
      gradientStyle = 0;

      oper = ""; equal = ""; lessThen = ""; greaterThen = "";
      // d holds today's date as text in yyyy-MM-dd form and is passed with the "<=" operator as
      // the date control's value.
      d = DataNowS("yyyy-MM-dd"); 
      WARS("ComboBox", maxLength, numLength, dotLength,
        "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn"
        , dropDownStyle, "C","magazyn","magazyn", "magazyn",1,"Magazyn"
        , foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
      // PostgreSQL's distinct on (indek) keeps one row per index and requires the order by to
      // start with indek.
      WARS("ComboBox", maxLength, numLength, dotLength,
        "select distinct on (indek) indek as v, indek||' - '||nazwa as k from mg_slin order by indek"
        , dropDownStyle, "C","ind","indek", "ind",1,"Indeks"
        , foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
        "nazwa", "sln.nazwa","nazwa",1,"Nazwa asortymentu"
        , foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
      WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
        "data", "data","data",widocznosc,"Data dowodu  ( <=RRRR-MM-DD )"
        , foreColor, backColor1, backColor2, gradientStyle, "<=",d, lessThen, greaterThen);
      // The three choices come from a union of constant rows. This call passes the literal 1 where
      // the others pass dropDownStyle, and empty strings where the others pass column names.
      WARS("ComboBox",maxLength,numLength,dotLength,
        "select 1 as v,'Bez dowodów bieżących' as k union "+
        "select 2 as v,'Bez cen indeksów' as k union "+
        "select 3 as v,'Bez indeksów' as k", 
        1, maskEdit, "nr_synt", "","",1,"Raport syntetyczny"
        , foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
      // Each checkbox passes empty strings for both column names and for the value.
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
        "stanyujemne", "","",1,"Indeksy z ujemnym stanem"
        , foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
        "P0_dmag", "","",1,"Raport skrócony - bez zerowego salda P i bez velsavik.mag."
        , foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
        "P0_pzrw", "","",1,"Raport skrócony - bez zerowego salda P i bez velsavik.PZRW"
        , foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);
      ComboRokMc(true);
      ComboRokMc2(true,1);
    }
  }
}
