/*
 * Builds the report's input form. It first assigns shared size, color and comparison settings,
 * then defines three lookup queries, and registers five input controls through WARS, passing each
 * one those same settings. It finishes by calling ComboRokMc and ComboRokMc2. The assignments must
 * come before the WARS calls because their current values are passed as arguments at call time.
 */
using System.Linq;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe {
  public partial class XXSITOPERATOR2 : QualaTro.Algor.ReportBase {
  public void A99() {
  choiceList = "";
  dropDownStyle = 0;
  maskEdit = "";
  widocznosc = 3;
  varName = "rej";
  fieldName = "rej.rejestr";
  parName = "naz";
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

  // Each lookup query returns an id aliased as v and a label aliased as k, sorted by the label.
  // These feed the ComboBox registrations below.
  sel_sit="select id as v, nr_boczny as k from zallelor_slurz       order by k";
  sel_prac="select id as v, nr_prac   as k from ka_perso        order by k";
  sel_grupa="select id as v, grupa     as k from zallelor_karty_grupy order by k";

  WARS("ComboBox",maxLength,numLength,dotLength,sel_prac,dropDownStyle,maskEdit,"id_ka_perso","id_ka_perso","id_ka_perso",widocznosc,"Nr pracownika",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
  // Unlike the other calls, this one passes null where the others pass maskEdit. It also passes
  // choiceList, which is empty here, instead of a query.
  WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"rodz_paliwa","rodz_paliwa","rodz_paliwa",widocznosc,"Rodzaj paliwa",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
  WARS("ComboBox",maxLength,numLength,dotLength,sel_sit,dropDownStyle,maskEdit,"id_zallelor_slurz","id_zallelor_slurz","id_zallelor_slurz",widocznosc,"SiT",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
  WARS("ComboBox",maxLength,numLength,dotLength,sel_grupa,dropDownStyle,maskEdit,"id_zallelor_karty_grupy","id_zallelor_karty_grupy","id_zallelor_karty_grupy",widocznosc,"Rejestr",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
  // The checkbox passes empty strings for the second and third name arguments, whereas every other
  // control repeats its column name three times.
  WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"syntet","","",widocznosc,"Raport syntetyczny (tylko sumy)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

  ComboRokMc(true);
  ComboRokMc2(true,1);
  }
  }
}
