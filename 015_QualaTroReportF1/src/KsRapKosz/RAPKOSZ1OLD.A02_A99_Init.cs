/*
 * Sets up a report's inputs: A99 fills shared fields and passes them to WARS with a query over
 * ks_rap_def, then calls ComboRokMc; Init calls four setup methods with fixed arguments.
 */
using Drawing = System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Win32;
namespace QualaTro.Report.F1.KsRapKosz
{
    public partial class RAPKOSZ1OLD : ReportBase
    {

public void A02(){x=0;}

public void A99()
    {
    choiceList="";
    dropDownStyle=0;
    maskEdit="";
    widocznosc=3;
  varName="sli";
  fieldName="indek";
  parName="kkk";
  maxLength=14;
  numLength=10;
  dotLength=0;
  foreColor="0;0;0";
  backColor1="230;232;222";
  backColor2="237;235;224";
  gradientStyle=0;
  oper="";
  equal="";
  lessThen="";
  greaterThen="";
  // Each row gives v as the bare ident and k as ident plus title, with a null title shown as an
  // empty string.
  WARS(this,"ComboBox",maxLength,numLength,dotLength,@"select ident as  v, ident||' '||coalesce(tytul,'') as k from ks_rap_def order by ident",
dropDownStyle,"C","ident","ident","ident",1,"Identyfikator raportu",
 foreColor, backColor1, backColor2, gradientStyle,
oper, equal, lessThen, greaterThen );
  ComboRokMc(true);

    }

public override void Init(){
Rozmiar(0,0);
Orientacja(false);
Podajnik(1);
Skala(1,100);
}
    }
}
