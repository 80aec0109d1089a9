/*
 * Two settlement routines for the report class, each run between ProgressStart and ProgressStop
 * after setting shared options through ZSINIT. A07_old repeats one pattern per block: it reads a
 * total into ll and parts into x1 to x4, sums the parts into lm, passes both to ZSWSP, then calls
 * ZSN once per part. A08_old issues four ZSP calls with fixed account masks. ll, lm and x1 to x4
 * are class members that each block overwrites.
 */
namespace QualaTro.Algor.Koszty.Kosztychm
{
  public partial class ROZKOSZTCHM : ReportBase
{

#region "rozliczenie kosztów zespołów i trafostacji"

public void A07_old()
{
ProgressStart();

   // def k teg
ZSINIT(aaa);
ZSINIT("id_ks_oddzial", o);

   // Lata 2017
ZSINIT("sdowo", "K86");
ZSINIT("opis", "Rozlicz.k-tów 535");

   //  koszty zespołów elektrociepłowni  
      ll  = ZSO("mw", "535200", "..");
      x1  = ZSO("mw", "535201", "04");
      x2  = ZSO("mw", "535202", "04");
      x3  = ZSO("mw", "535107", "04");
      x4  = ZSO("mw", "535208", "04");
      lm  = x1 + x2 + x3 +x4;
// ZSWSP runs only after this block's ll and lm are both set, and before its ZSN calls.
ZSWSP(ll, lm);
// In every block the first ZSN passes true,false, the last false,true and any middle one
// false,false.
ZSN("mw", "535201", "04", 1, "53520107", 2, "53520088", true,  false);
ZSN("mw", "535202", "04", 1, "53520207", 2, "53520088", false, false);
ZSN("mw", "535107", "04", 1, "53510707", 2, "53520088", false, false);
ZSN("mw", "535208", "04", 1, "53520807", 2, "53520088", false, true);

   //  koszty zespołów gosp. wodnej  
      ll  = ZSO("mw", "535210", "..");
      x1  = ZSO("mw", "535211", "04");
      x2  = ZSO("mw", "535212", "04");
      lm  = x1 + x2;
ZSWSP(ll, lm);
ZSN("mw", "535211", "04", 1, "53521107", 2, "53521088", true,  false);
ZSN("mw", "535212", "04", 1, "53521207", 2, "53521088", false, true);

   //  koszty gosp. zasilania  
      ll  = ZSO("mw", "535250", "..");
      x1  = ZSO("mw", "535251", "04");
      x2  = ZSO("mw", "535252", "04");
      lm  = x1 + x2;
ZSWSP(ll, lm);
ZSN("mw", "535251", "04", 1, "53525107", 2, "53525088", true,  false);
ZSN("mw", "535252", "04", 1, "53525207", 2, "53525088", false, true);

#endregion


#region "rozliczenie materiałów i vat"
   //  rozliczenie materiałów  

      ll  = ZSO("mw", "556", "..");
ZSINIT("pz", 11);
ZSINIT("cpz", "66");
      x1  = ZSO("mm", "7018......", "..");
      x2  = ZSO("mm", "7015......", "..");
      lm  = x1 + x2;
ZSWSP(ll,lm);
// The x mask has the same length as the dotted mask read above, ten characters each.
ZSN("mm", "7018xxxxxx", "..", 1, "5018xxxxxx17", 2, "55688", true,false);
ZSN("mm", "7015xxxxxx", "..", 1, "5015xxxxxx17", 2, "55688", false,true);

   // VAT w mat.
ZSINIT("pz", 11);
// pz and cpz are set again, so the "66" from the materials block does not carry over.
ZSINIT("cpz", "--");
ll  = ZSO("mw", "557", "..");
      x1  = ZSO("mm", "703....", "..");
      x2  = ZSO("mm", "722.", "..");
      lm  =  x1 + x2;
ZSWSP(ll,lm);
ZSN("mm", "703xxxx", "..", 1, "503xx17" ,2, "55788", true,false);
ZSN("mm", "722x",    "..", 1, "52717"   ,2, "55788", false ,true);

#endregion
ProgressStop();
}

public void A08_old()
{
ProgressStart();
   // def k teg
ZSINIT(aaa);
ZSINIT("id_ks_oddzial", o);

   // Lata 18      
ZSINIT("sdowo", "K87");
ZSINIT("opis", "Rozliczenie konta 580");
ZSP("sw", "5351xx", "..", 1, "5801xx" ,2, "5351xx88");  // wypł.i odpisy 580-535
ZSP("sw", "5352xx", "..", 1, "5802xx" ,2, "5352xx88");
// This pair reads the 5801xx and 5802xx accounts that the previous two calls target, so it comes
// after them.
ZSP("sw", "5801xx", ""  , 1, "7171xx1",2, "5801xx"  );  // wypł.i odpisy 580-717
ZSP("sw", "5802xx", ""  , 1, "7172xx1",2, "5802xx"  );
ProgressStop();
}
}
}
