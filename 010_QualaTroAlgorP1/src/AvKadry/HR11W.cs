/*
 * Declares two drop-down parameters, rodz_ab and wers_ab, each offering two choices. It sets
 * shared display settings on fields of the base class, then passes them to WARS together with a
 * literal SQL list for each control.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace QualaTro.Algor.P1.AvKadry
{
  public class HR11W : AlgorBase
  {
    public void A99()
    {

      // Both WARS calls below take these values as arguments, so a change here affects both combo
      // boxes. widocznosc, varName, fieldName, parName and choiceList are not among those
      // arguments.
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 3;
      varName = "kon";
      fieldName = "aa.konto";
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

      // The query returns two rows with columns v and k: 'a' with 'Rodzaj A', and 'b' with 'Rodzaj
      // B'.
      sel_rodz= "select 'a' as v, 'Rodzaj A' as k " +
                "union select 'b' as v, 'Rodzaj B' as k";

      WARS("ComboBox"
           , maxLength
           , numLength
           , dotLength
           , sel_rodz
           , dropDownStyle
           , maskEdit
           , "rodz_ab"
           , ""
           , ""
           , 1
           , "Rodzaj AB"
           ,foreColor
           ,backColor1
           ,backColor2
           ,gradientStyle
           ,oper
           ,equal
           ,lessThen
           ,greaterThen
      );

      // The query has the same v/k shape as the one above, with captions 'Wersja A' and 'Wersja
      // B'.
      string sel_wers = "select 'a' as v, 'Wersja A' as k " +
                        "union select 'b' as v, 'Wersja B' as k";

      WARS("ComboBox"
           , maxLength
           , numLength
           , dotLength
           , sel_wers
           , dropDownStyle
           , maskEdit
           , "wers_ab"
           , ""
           , ""
           , 1
           , "Wersja AB"
           , foreColor
           , backColor1
           , backColor2
           , gradientStyle
           , oper
           , equal
           , lessThen
           , greaterThen
      );

    }

  }

}
