/*
 * Builds a printed report. Init registers named row styles (p00 to p04, p07, p08, m10, m11) with
 * column widths, fonts, alignments, colours and borders. A21 prints a SUMA row in style p04, which
 * it names the same way Init registers it. A21 then looks up a person's real_name in iksys.users
 * and draws it into a text section loaded from sciezka. A21, A99 and Init share class fields such
 * as tp, Osoba, t1, Kont and x, which are assigned outside this file apart from tp and x.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Xml.Serialization;
using QualaTro.Algor;
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.F1.LorneTo
{
public partial class BFR05DRU : ReportBase
{


public void A21()
{
  // tp is a class field. DTVDru on the next line passes it by the name "tp", so it must be
  // assigned before that call.
  tp=Tabl(-1,-1,-1,-1,1,2);
  // The SUMA entry created here in style p04 is paired with DTVRemove("SUMA") at the end of this
  // method.
  DTVDru("SUMA","p04","tp");
  // Only real_name is selected, so Osoba[0] below is that column. The person key from t1[7]
  // reaches the query through the bound :_osoba parameter rather than by editing the SQL text.
  SqlSetCommand(" SELECT real_name FROM iksys.users WHERE osoba=:_osoba ",0);
  SqlAddParameter("_osoba",t1[7]);
  // Query slot 3 opened here is the slot ReadSelect reads on the next line, so both calls must use
  // the same number.
  SqlOpenQuery(3);
  Osoba=ReadSelect(3);
  // The section marker is built by string concatenation. For example, if ToString(Kont[9]) gives
  // "3", the marker is ##WEZWANIE23, so Kont[9] selects which section is loaded under the name
  // OSOBA.
  RtfToSpoolStream(sciezka,"OSOBA","##WEZWANIE2"+ToString(Kont[9]),"##");
  // OSOBA_POLA holds the placeholder text and OSOBA_WART the looked-up name. Draw receives both
  // names together with OSOBA, pairing <<osoba>> with Osoba[0].
  Param("OSOBA_POLA","<<osoba>>");
  Param("OSOBA_WART",Osoba[0]);
  Draw("RTF",10,0,180,10,"OSOBA","OSOBA_POLA","OSOBA_WART");
  DTVRemove("SUMA");
}




public void A99()
{
  // x is a class field, not a local, and setting it is this method's whole effect.
  x=1;
}




public override void Init()
{
  // p00 defines six columns of widths 8X, 14X, 9X, 12X, 22X and 14X. p01 and p02 repeat these
  // widths in bold and centred. p03 and p04 replace the last 14X with a numeric pattern.
  Rtf("p00","8X",Fonts.Arial9,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p00","14X",Fonts.Arial9,Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p00","9X",Fonts.Arial9,Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p00","12X",Fonts.Arial9,Alignment.Left,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p00","22X",Fonts.Arial9,Alignment.Left,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p00","14X",Fonts.Arial9,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p01","8X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p01","14X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p01","9X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p01","12X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p01","22X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p01","14X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p02","8X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p02","14X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p02","9X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p02","12X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p02","22X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p02","14X",Fonts.Arial9Bold,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p03","8X",Fonts.Arial9,Alignment.Left,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p03","14X",Fonts.Arial9,Alignment.Left,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p03","9X",Fonts.Arial9,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p03","12X",Fonts.Arial9,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p03","22X",Fonts.Arial9,Alignment.Left,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  // Read as a positive;negative;zero numeric pattern, the third section is a single space, so a
  // zero amount prints blank. The positive and negative sections differ only by the leading minus
  // sign.
  Rtf("p03","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial9,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p04","8X",Fonts.Arial9,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p04","14X",Fonts.Arial9,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p04","9X",Fonts.Arial9,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  // p04 is the style A21 prints SUMA with. Its first three columns take false and the last three
  // take true, whereas every p03 column takes true.
  Rtf("p04","12X",Fonts.Arial9,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p04","22X",Fonts.Arial9,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial9,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  // p07 and p08 are built from identical calls: five CadetBlue columns, with DontChange alignment
  // on the 18X column and the first 3X column.
  Rtf("p07","10X",Fonts.Arial9,Alignment.Left,false,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.White);
  Rtf("p07","1X",Fonts.Arial9,Alignment.Center,false,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.White);
  Rtf("p07","18X",Fonts.Arial9,Alignment.DontChange,false,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.White);
  Rtf("p07","3X",Fonts.Arial9,Alignment.DontChange,false,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.White);
  Rtf("p07","3X",Fonts.Arial9,Alignment.Center,false,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.White);
  Rtf("p08","10X",Fonts.Arial9,Alignment.Left,false,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.White);
  Rtf("p08","1X",Fonts.Arial9,Alignment.Center,false,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.White);
  Rtf("p08","18X",Fonts.Arial9,Alignment.DontChange,false,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.White);
  Rtf("p08","3X",Fonts.Arial9,Alignment.DontChange,false,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.White);
  Rtf("p08","3X",Fonts.Arial9,Alignment.Center,false,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.CadetBlue,System.Drawing.KnownColor.White);
  // m10 and m11 each have a single 90X column in Verdana8_5, centred.
  Rtf("m10","90X",Fonts.Verdana8_5,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  Rtf("m11","90X",Fonts.Verdana8_5,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
  // Every style registered above except p00 gets false here.
  SeparatorBeforeFirstColumn("p01",false);
  SeparatorBeforeFirstColumn("p02",false);
  SeparatorBeforeFirstColumn("p03",false);
  SeparatorBeforeFirstColumn("p04",false);
  SeparatorBeforeFirstColumn("p07",false);
  SeparatorBeforeFirstColumn("p08",false);
  SeparatorBeforeFirstColumn("m10",false);
  SeparatorBeforeFirstColumn("m11",false);
  // p01's FormatRow differs from those of p02 to p04 only in its second argument, 2 instead of 1.
  FormatRow("p01",2,0,0,0,6,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
  TopBorder("p01",1,6,0,3,System.Drawing.KnownColor.Black);
  BottomBorder("p01",1,6,0,3,0,System.Drawing.KnownColor.Black);
  FormatRow("p02",1,0,0,0,6,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
  TopBorder("p02",1,6,0,3,System.Drawing.KnownColor.Black);
  BottomBorder("p02",1,6,0,3,0,System.Drawing.KnownColor.Black);
  FormatRow("p03",1,0,0,0,6,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
  TopBorder("p03",1,6,0,3,System.Drawing.KnownColor.Black);
  BottomBorder("p03",1,6,0,3,0,System.Drawing.KnownColor.Black);
  FormatRow("p04",1,0,0,0,6,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
  // p04's top and bottom borders take 4 as the second argument, where p01 to p03 take 1.
  TopBorder("p04",4,6,0,3,System.Drawing.KnownColor.Black);
  BottomBorder("p04",4,6,0,3,0,System.Drawing.KnownColor.Black);
  // m10 is the only m style given a FormatRow call. p00, p07, p08 and m11 get no FormatRow or
  // border calls here.
  FormatRow("m10",0,0,0,0,0,Fonts.CourierNew11,System.Drawing.KnownColor.Black);
}

}

}
