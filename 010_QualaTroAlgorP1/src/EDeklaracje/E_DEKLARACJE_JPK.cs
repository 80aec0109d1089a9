/*
 * Blocks changes to a declaration once it is saved to XML by setting result to false, while the
 * other handlers reload one or two grids.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor.P1.EDeklaracje;

namespace QualaTro.Algor.P1.EDeklaracje
{
public class E_DEKLARACJE_JPK : AlgorBase {
	public void A06()
	{
		T = (Object[])ReadFieldPanel("E_DEKLARACJE", "xml_save");
		if (T[0]) {
			ShowM("Deklaracji zapisanej do xml nie można poprawiać", "Komunikat", 0, 2);
			result = false;
			return;
    		}
  	}
  	public void A10() {GridRefresh("E_DEKLARACJE_JPK");GridRefresh("E_DEKLARACJE_SPEC");}
  	public void A01() {GridRefresh("E_DEKLARACJE_JPK");}

}

}
