/*
 * Shows up to 30 editable items of the formatka picked in the PN01SF2 tool strip in controls T01
 * to T30. A01 hides every control, then shows one per pl_skladniki row and fills it with that
 * item's w_num from pl_bpedit for the master's id. A03 reloads through A01, and A09 runs BPE1ZAP.
 */
using System.Linq;
using QualaTro.Algor;

#pragma warning disable 0219
#pragma warning disable 0169
#pragma warning disable 0114

namespace QualaTro.Algor.P1.PlBpe
{	
	// (PN01SF2:3940) Sprawdzenie bufora(SF2) za pomoca 1 zapytania
	
	public class PN01SF2 : AlgorBase
	{		
    public void A01()
    {
      CBBPE2 = GetToolStripValue("PN01SF2", "PN01SF2_CBPN01SF2");
      CBBPE1 = CBBPE2;
      dynamic row;
      // All 30 are hidden first, so controls left over from a formatka with more items do not stay
      // visible.
      for (int i = 1; i <= (30); i++)
      {
        // The number is padded to two digits, so 5 gives T05 and 12 gives T12.
        if (i<10)
          ob = ("T0" + ToString(i));
        else
          ob = ("T" + ToString(i));
        ObjectVisible(ob, false);
      }
      SqlSetCommand(@" SELECT count(*) from (select 1 FROM pl_skladniki WHERE kod_formatka =  :ddd and bpedit  ORDER BY lporz, id  limit 30 ) x");
      SqlAddParameter("ddd", CBBPE1);
      SqlOpenQuery(1);
      TL = ReadSelect(1);
      ilosc = TL[0] ;
      if (ilosc > 0)
      {
       for (int i = 1; i <= ilosc ; i++)
        {
        if (i <10)
          ob = ("T0" + ToString(i));
        else
          ob = ("T" + ToString(i));
        ObjectVisible(ob, false);
        }
      }
      s1=@"
            		SELECT id, kodskl, nazskl
            	 	FROM pl_skladniki
            		WHERE kod_formatka = :ddd AND
            		bpedit ORDER BY lporz, id  limit 30
            
            		";
      
      SqlSetCommand(s1);
      SqlAddParameter("ddd", CBBPE1);
      SqlOpenQuery(2);
      // Control n matches the n-th row in lporz, id order.
      i = 0;
      while (SqlRead(2, out row))
      {
        i = i + 1;
        if (i<10)
          ob = "T0" + ToString(i);
        else
          ob = "T" + ToString(i);
        ObjectVisible(ob, true);
        ObjectText(ob, row[2], "decimal", 6, 2);
        SqlSetCommand(@" SELECT w_num FROM pl_bpedit WHERE id_pl_listy_spec = :idd AND id_pl_skladniki = :skl ");
        TPr = ReadFieldMaster(new string[] { "id" });
        SqlAddParameter("idd", TPr[0]);
        SqlAddParameter("skl", row[0]);
        SqlOpenQuery(3);
        object[] TP = ReadSelect(3);
        // The control is cleared first, so it stays empty when the query yields nothing and
        // IsSelect is not true.
        SetValue(ob, "");
        if (IsSelect == true)
        {
          SetValue(ob, ToString(TP[0]));//wartosc pobrania ze zmiennej
        }	
      }
      RefreshPcBox();
   }
 
    // The line changed under the editor (its master PN01S moved): its values shown anew.
    public void A03()
    {
      A01();
    }

    public void A09()
    {
      RunAlgor("BPE1ZAP", 0);
    }
 } 
}
