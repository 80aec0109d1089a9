/*
 * Sets up a report's layout by overriding Init and making a fixed run of calls inherited from
 * ReportBase, with no data of its own and no branching. Rtf gives each row key (p21, p22, p00,
 * p01, p02, P00, P01) six column settings in turn. Single Rozmiar and Skala calls follow, then
 * separator switches, row formats and top and bottom borders for some of the keys. The keys are
 * literals that differ by case, so p00 and P00 are separate entries.
 */
using Algor = QualaTro.Algor;
using System.Drawing;
using QualaTro.Algor;


namespace QualaTro.Report.M1.KratyWysylki {
  public partial class BPRR06KSPECDRUK3R:ReportBase {

    public override void Init() {

// Every Rtf call passes Black, Black, White as its three colours, so only the key, string, font,
// alignment and boolean differ between columns.
Rtf("p21","3X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","11X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","37X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","12X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","13X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
// The sixth p21 column repeats the fifth column's "13X" and differs only in passing true; p22
// below has the same shape.
Rtf("p21","13X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","3X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","11X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","37X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","12X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","13X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","13X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// p00 and P00 pass true on most columns and use Prawo for their first three; neither key gets a
// separator, FormatRow or border call later in this method.
Rtf("p00","3X",Fonts.Tahoma10,Alignment.Prawo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","11X",Fonts.Tahoma10,Alignment.Prawo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","37X",Fonts.Tahoma10,Alignment.Prawo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","12X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","13X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","13X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","3X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","11X",Fonts.Tahoma10,Alignment.Prawo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","36Y",Fonts.Tahoma10,Alignment.Prawo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
// The last three p01 columns switch from a width string to a pattern string and from Tahoma10 to
// Tahoma9, centred; p02 and P01 split the same way, with p02 using bold fonts.
Rtf("p01","# ### ##0.00",Fonts.Tahoma9,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","# ### ##0.00",Fonts.Tahoma9,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","# ### ##0.00",Fonts.Tahoma9,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","3X",Fonts.Tahoma10,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Tahoma10Bold,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","32X",Fonts.Tahoma10Bold,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","# ### ##0.00",Fonts.Tahoma9Bold,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","# ### ##0.00",Fonts.Tahoma9Bold,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","# ### ##0.00",Fonts.Tahoma9Bold,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","3X",Fonts.Tahoma10,Alignment.Prawo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","11X",Fonts.Tahoma10,Alignment.Prawo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","37X",Fonts.Tahoma10,Alignment.Prawo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","11X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","12X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","12X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","3X",Fonts.Tahoma10,Alignment.Lewo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","11X",Fonts.Tahoma10,Alignment.Prawo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","38Y",Fonts.Tahoma10,Alignment.Prawo|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","# ### ##0.00",Fonts.Tahoma9,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
// The last two P01 columns pass "# ### ## ", not the pattern its fourth column uses.
Rtf("P01","# ### ## ",Fonts.Tahoma9,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","# ### ## ",Fonts.Tahoma9,Alignment.Centrum|Alignment.SrodekPion,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rozmiar(0,0);
Skala(100,100);
// Separators are turned off only for p01, p02 and P01, the three keys whose trailing columns use
// pattern strings.
SeparatorBeforeFirstColumn("p01",false);
SeparatorBeforeFirstColumn("p02",false);
SeparatorBeforeFirstColumn("P01",false);
// Across the four FormatRow calls only the first number varies: 2 for p21 and p02, 1 for p22 and 0
// for p01 and P01.
FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
FormatRow("p01",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
FormatRow("p02",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
// Each border pair passes 0 and 6, and 6 equals the number of Rtf columns set for every key.
TopBorder("p21",0,6,1,2,KnownColor.Black);
BottomBorder("p21",0,6,1,2,0,KnownColor.Black);
TopBorder("p22",0,6,1,2,KnownColor.Black);
BottomBorder("p22",0,6,1,2,0,KnownColor.Black);
TopBorder("p01",0,6,1,2,KnownColor.Black);
BottomBorder("p01",0,6,1,2,0,KnownColor.Black);
FormatRow("P01",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
TopBorder("P01",0,6,1,2,KnownColor.Black);
BottomBorder("P01",0,6,1,2,0,KnownColor.Black);
// p02 is the only key whose top border starts at 3 rather than 0, while its bottom border still
// starts at 0; counting from zero, 3 through 5 match its three Tahoma9Bold pattern columns.
TopBorder("p02",3,6,1,2,KnownColor.Black);
BottomBorder("p02",0,6,1,2,0,KnownColor.Black);

    }

  }
}
