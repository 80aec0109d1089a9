/*
 * Reads two search texts from the DR02DX tool strip, removes single quotes from both, and filters
 * the grid through budzet.szukaj_dok, passing null for either text left empty.
 */
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Dynamic;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.CvKsiegowosc
{ // Szukaj dok. budżet.
public class DR02DX_szuk2 : AlgorBase
{ public void A03(){wh="";
	dynamic x1 = GetToolStripValue("DR02DX", "DR02DX_szuk1");
	dynamic x2 = GetToolStripValue("DR02DX", "DR02DX_szuk2");
	// Quotes are removed because each text is placed inside a quoted SQL string literal.
	x1 = Replace(x1, "'", "");
	x2 = Replace(x2, "'", "");
    if (!IsEmpty(x1) && !IsEmpty(x2)){wh="budzet.szukaj_dok('" + x1 + "':: text,'" + x2 + "'::text)";}
     else if(!IsEmpty(x1)){wh="budzet.szukaj_dok('x1':: text,null::text)";
      wh=Replace(wh,"x1",x1);}
     else if(!IsEmpty(x2)){wh="budzet.szukaj_dok(null:: text,'x2'::text)";
      wh=Replace(wh,"x2",x2);}
     else wh="budzet.szukaj_dok(null:: text,null::text)";
	GridSelect("*", wh, "", "", "", "", "rok desc,mc desc,_sd,_ndowo desc");
 }}}
