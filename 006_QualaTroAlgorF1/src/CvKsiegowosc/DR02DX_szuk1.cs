/*
 * Reads two search values from the DR02DX toolstrip, builds a budzet.szukaj_dok(text, text) filter
 * expression from them and loads the grid sorted newest year and month first.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvKsiegowosc {
  public class DR02DX_szuk1 : AlgorBase {

    public void A03() {
      wh = "";
      dynamic szuk1 = GetToolStripValue("DR02DX", "DR02DX_szuk1");
      dynamic szuk2 = GetToolStripValue("DR02DX", "DR02DX_szuk2");
      szuk1 = Replace(szuk1, "'", "");
      szuk2 = Replace(szuk2, "'", "");
      // A value left empty goes to the function as null::text, so any combination of filled and
      // empty fields still produces a valid call.
      if( !IsEmpty(szuk1) && !IsEmpty(szuk2) ) {
        wh = "budzet.szukaj_dok(" + SqlText(szuk1) + ":: text," + SqlText(szuk2) + "::text)";
      }else if( !IsEmpty(szuk1) ) {
        wh = "budzet.szukaj_dok(" + SqlText(szuk1) + ":: text,null::text)";
      }else if( !IsEmpty(szuk2) ) {
        wh = "budzet.szukaj_dok(null:: text," + SqlText(szuk2) + "::text)";
      }else {
        wh = "budzet.szukaj_dok(null:: text,null::text)";
      }
      GridSelect("*", wh, "", "", "", "", "rok desc,mc desc,_sd,_ndowo desc ");
    }

    private static string SqlText(dynamic value) {
      string s = System.Convert.ToString(value);
      // Inside an E'' literal a backslash escapes, so it is doubled: a\b becomes E'a\\b'.
      return "E'" + s.Replace("\\", "\\\\").Replace("'", "''") + "'";
    }

  }

}
