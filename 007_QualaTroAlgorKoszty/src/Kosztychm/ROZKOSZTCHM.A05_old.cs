/*
 * Runs seven cost-spreading groups one after another between ProgressStart and ProgressStop, after
 * a few ZSINIT calls set keys for the whole run. Each group takes one ZSO total into ll and adds
 * several ZSO terms into lm. It passes both to ZSWSP and then makes one ZSN call for each summed
 * term, in a matching order. Each group's ZSN calls are keyed to its own target pattern, such as
 * "521888" or "52988".
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztychm
{
    public partial class ROZKOSZTCHM : QualaTro.Algor.ReportBase
    {
public void A05_old()
    {
ProgressStart();

// These settings come before every group, so each later ZSO, ZSN and ZSWSP call runs after them.
ZSINIT(aaa);
ZSINIT("id_ks_oddzial", o);

ZSINIT("sdowo", "K84");

// Groups 5218, 5213, 5212, 5214 and 5215 run under this label, since "opis" is not set again until
// the 520 group.
ZSINIT("opis", "Koszty ogólne 521");
ll = ZSO("sw","5218","..");
// Where a term has a ZSINIT pair before it, "66" comes before the 70… patterns with ".." as the
// third argument, and "--" comes before the 790… patterns with "".
ZSINIT("pz", 11); ZSINIT("cpz", "66"); x1 = ZSO("mm","7018......","..");
ZSINIT("pz", 11); ZSINIT("cpz", "--"); x2 = ZSO("mm","79018......","");
																x3 = ZSO("mm","70718.",".."); 
																x4 = ZSO("mm","790718.",""); 
								ZSINIT("pz", 11); ZSINIT("cpz", "66"); x5 = ZSO("mm","7017......","..");
								ZSINIT("pz", 11); ZSINIT("cpz", "--"); x6 = ZSO("mm","79017......","");
							ZSINIT("pz", 11); ZSINIT("cpz", "66"); x7 = ZSO("mm","7013......","..");
							ZSINIT("pz", 11); ZSINIT("cpz", "--"); x8 = ZSO("mm","79013......","");
						// The eight terms carry equal weight; if x1 is 30, x5 is 10 and all others
						// are 0, lm is 40.
						lm = x1 + x2 + x3 + x4 + x5 + x6 + x7 + x8;
// The ZSWSP result is dropped here; only the 5215 group keeps it, in wsp.
ZSWSP(ll, lm);

// Each x run is as long as the dot run of the matching ZSO pattern; "7018......" has six dots, and
// "7018xxxxxx" and "5018xxxxxx07" each have six x. The first ZSN of a group passes true as its
// next-to-last argument, and the last ZSN passes true as its final one.
ZSINIT("pz", 11); ZSINIT("cpz", "66"); ZSN("mm","7018xxxxxx",".."   ,1,"5018xxxxxx07"   ,2,"521888"   ,true ,false);
ZSINIT("pz", 11); ZSINIT("cpz", "--"); ZSN("mm","79018xxxxxx","" ,1,"5018xxxxxx07"   ,2,"521888"   ,false,false);
ZSN("mm","70718x",".."   ,1,"53518x63"   ,2,"521888"   ,false,false);
ZSN("mm","790718x","",1,"53518x63"   ,2,"521888"   ,false,false);
ZSINIT("pz", 11); ZSINIT("cpz", "66"); ZSN("mm","7017xxxxxx",".."   ,1,"5017xxxxxx07"   ,2,"521888"   ,false,false);
ZSINIT("pz", 11); ZSINIT("cpz", "--"); ZSN("mm","79017xxxxxx","" ,1,"5017xxxxxx07"   ,2,"521888"   ,false,false);

ZSINIT("pz", 11); ZSINIT("cpz", "66"); ZSN("mm","7013xxxxxx",".."   ,1,"5013xxxxxx07"   ,2,"521888"   ,false ,false);
ZSINIT("pz", 11); ZSINIT("cpz", "--"); ZSN("mm","79013xxxxxx","" ,1,"5013xxxxxx07"   ,2,"521888"   ,false,true );



ll = ZSO("sw","5213","..");
// The 7013 and 79013 terms also appear in the 5218 group above and in the 529 group below.
ZSINIT("pz", 11); ZSINIT("cpz", "66"); x1 = ZSO("mm","7013......","..");
ZSINIT("pz", 11); ZSINIT("cpz", "--"); x2 = ZSO("mm","79013......","");
x3 = ZSO("mm","70711.","..");
x4 = ZSO("mm","790711.","");
y1 = ZSO("mm","70721.","..");
y2 = ZSO("mm","790721.","");
lm = x1 + x2 + x3 + x4 + y1 + y2;
ZSWSP(ll, lm);

ZSINIT("pz", 11); ZSINIT("cpz", "66"); ZSN("mm","7013xxxxxx",".."   ,1,"5013xxxxxx07"   ,2,"521388"   ,true ,false);
ZSINIT("pz", 11); ZSINIT("cpz", "--"); ZSN("mm","79013xxxxxx","" ,1,"5013xxxxxx07"   ,2,"521388"   ,false,false);
ZSN("mm","70711x",".."   ,1,"53511x63"   ,2,"521388"   ,false,false);
ZSN("mm","790711x","",1,"53511x63"   ,2,"521388"   ,false,false);
ZSN("mm","70721x",".."   ,1,"53521x08"   ,2,"521388"   ,false,false);
ZSN("mm","790721x","",1,"53521x08"   ,2,"521388"   ,false,true );


ll = ZSO("sw","5212","..");
ZSINIT("pz", 11); ZSINIT("cpz", "66"); x1 = ZSO("mm","7012......","..");
ZSINIT("pz", 11); ZSINIT("cpz", "--"); x2 = ZSO("mm","79012......","");
x3 = ZSO("mm","707122","..");
x4 = ZSO("mm","7907122","");
lm = x1 + x2 + x3 + x4;
ZSWSP(ll, lm);

ZSINIT("pz", 11); ZSINIT("cpz", "66"); ZSN("mm","7012xxxxxx",".."   ,1,"5012xxxxxx07"   ,2,"521288"   ,true ,false);
ZSINIT("pz", 11); ZSINIT("cpz", "--"); ZSN("mm","79012xxxxxx","" ,1,"5012xxxxxx07"   ,2,"521288"   ,false,false);
ZSN("mm","707122",".."   ,1,"53512263"   ,2,"521288"   ,false,false);
ZSN("mm","7907122","",1,"53512263"   ,2,"521288"   ,false,true);

ll = ZSO("sw","5214","..");
ZSINIT("pz", 11); ZSINIT("cpz", "66"); x1 = ZSO("mm","7014......","..");
ZSINIT("pz", 11); ZSINIT("cpz", "--"); x2 = ZSO("mm","79014......","");
x3 = ZSO("mm","707142","..");
x4 = ZSO("mm","7907142","");
lm = x1 + x2 + x3 + x4;
ZSWSP(ll, lm);

ZSINIT("pz", 11); ZSINIT("cpz", "66"); ZSN("mm","7014xxxxxx",".."   ,1,"5014xxxxxx07"   ,2,"521488"   ,true ,false);
ZSINIT("pz", 11); ZSINIT("cpz", "--"); ZSN("mm","79014xxxxxx","" ,1,"5014xxxxxx07"   ,2,"521488"   ,false,false);
ZSN("mm","707142",".."   ,1,"53514263"   ,2,"521488"   ,false,false);
ZSN("mm","7907142","",1,"53514263"   ,2,"521488"   ,false,true);


ll = ZSO("sw","5215","..");
ZSINIT("pz", 11); ZSINIT("cpz", "66"); x1 = ZSO("mm","7015......","..");
ZSINIT("pz", 11); ZSINIT("cpz", "--"); x2 = ZSO("mm","79015......","");
x3 = ZSO("mm","70715.","..");
x4 = ZSO("mm","790715.","");
// x9 is zeroed before use, so lm is just the sum of the other six terms.
x9 = 0m;
y1 = ZSO("mm","70725.","..");
y2 = ZSO("mm","790725.","");
lm = x1 + x2 + x3 + x4 + x9 + y1 + y2;
wsp = ZSWSP(ll, lm);


ZSINIT("pz", 11); ZSINIT("cpz", "66"); ZSN("mm","7015xxxxxx",".."   ,1,"5015xxxxxx07"   ,2,"521588"   ,true ,false);
ZSINIT("pz", 11); ZSINIT("cpz", "--"); ZSN("mm","79015xxxxxx","" ,1,"5015xxxxxx07"   ,2,"521588"   ,false,false);
ZSN("mm","70715x",".."   ,1,"53515x63"   ,2,"521588"   ,false,false);
ZSN("mm","70725x",".."   ,1,"53525x08"   ,2,"521588"   ,false,false);
ZSN("mm","790725x","",1,"53525x08"   ,2,"521588"   ,false,false);
// The 790715x call comes last here, though its term is fourth in the sum, because the final call
// must carry the closing true.
ZSN("mm","790715x","",1,"53515x63"   ,2,"521588"   ,false,true );



ZSINIT("opis", "Koszty ogólne 520");
// With a single term, lm equals x1.
ll = ZSO("sw","520","..");
x1 = ZSO("mw","500....","..");
lm = x1;
ZSWSP(ll, lm);

// The only ZSN of this group is both first and last, so both flags are true.
ZSN("mw","500xxxx",".."   ,1,"500xxxx07"  ,2,"52088",true ,true );


ZSINIT("opis", "Koszty ogólne 529");
// This group total uses "mw", where every other group total in the method uses "sw".
ll = ZSO("mw","529","..");
ZSINIT("pz", 11); ZSINIT("cpz", "66"); x1 = ZSO("mm","7017......","..");
// No ZSINIT pair comes before this term or before x4.
x2 = ZSO("mm","7018......","..");
ZSINIT("pz", 11); ZSINIT("cpz", "--"); x3 = ZSO("mm","79017......","");
x4 = ZSO("mm","79018......","");
															ZSINIT("pz", 11); ZSINIT("cpz", "66"); x5 = ZSO("mm","7013......","..");
														ZSINIT("pz", 11); ZSINIT("cpz", "--"); x6 = ZSO("mm","79013......","");
					lm = x1 + x2 + x3 + x4 + x5 + x6;
ZSWSP(ll, lm);

ZSINIT("pz", 11); ZSINIT("cpz", "66");ZSN("mm","7017xxxxxx"  ,".."   ,1,"5017xxxxxx12"  ,2,"52988",true ,false);
ZSN("mm","7018xxxxxx"  ,".."   ,1,"5018xxxxxx12"  ,2,"52988",false,false);
ZSINIT("pz", 11); ZSINIT("cpz", "--"); ZSN("mm","79017xxxxxx","" ,1,"5017xxxxxx12"  ,2,"52988",false,false);
ZSN("mm","79018xxxxxx","" ,1,"5018xxxxxx12"  ,2,"52988",false,false);
ZSINIT("pz", 11); ZSINIT("cpz", "66"); ZSN("mm","7013xxxxxx"  ,".."   ,1,"5013xxxxxx12"  ,2,"52988",false,false);
ZSINIT("pz", 11); ZSINIT("cpz", "--"); ZSN("mm","79013xxxxxx","" ,1,"5013xxxxxx12"  ,2,"52988",false,true);


ProgressStop();
}
    }
}
