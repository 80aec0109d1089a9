/*
 * Implements grid-event handlers for declaration specification rows. Column and button visibility
 * follow the declaration type. The parent declaration's error colour and message are kept in step
 * with its rows. Add, edit and delete are refused once the parent is saved to xml. After a delete,
 * displays are refreshed according to the row's configuration. The handlers share inherited fields
 * such as T, tx4 and id_e_deklaracje, so A12 relies on A11 having run first.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Linq.Expressions;

namespace QualaTro.Algor.P1.EDeklaracje
{
  public class E_DEKLARACJE_SPEC : AlgorBase
  {
    public void A00()
    {
      TYP0 = ReadView(":typ_deklaracji");
      typ = ToString(TYP0[0]);

      // The VAT and PIT test comes first, so a type matching both groups hides both columns; a
      // type such as "JPK-V7" matches only the second test, hiding nr_2 and showing nr.
      if (Contains(typ, "VAT-7") || Contains(typ, "VAT-27") || Contains(typ, "PIT"))
      {
        HideColumn("nr", true);
        HideColumn("nr_2", true);
      }
      else if (Contains(typ, "JPK"))
      {
        HideColumn("nr_2", true);
        HideColumn("nr", false);
      }
      else
      {
        HideColumn("nr", false);
        HideColumn("nr_2", false);
      }
      // The export button is hidden for non-JPK-V7 types and shown again for JPK-V7.
      if (!Contains(typ, "JPK-V7"))
        HideButton("B_E_DEKLARACJE_JPK", true);
      else
        HideButton("B_E_DEKLARACJE_JPK", false);
    }


    public void A01()
    {
      GridRefresh("E_DEKLARACJE_SPEC");
    }

    public void A02()
    {
      id_e_deklaracje = ReadFieldMaster("id");

      // The exists query returns a single boolean that is true when any specification row of this
      // declaration has icolor 3.
      SqlSetCommand("select exists (select id from e_deklaracje_spec where id_e_deklaracje = " + ToString(id_e_deklaracje[0]) + " and icolor = 3)");

      SqlOpenQuery(0);
      dynamic wynik;
      SqlRead(out wynik);
      // Only the clearing update requires icolor = 3 on the declaration.
      if (wynik[0])
        sel =
        @"update e_deklaracje set icolor=3, opis_bledu_walidacji='Specyfikacja zawiera błędne pola' where id =:_id";
      else
        sel =
        @"update e_deklaracje set icolor=NULL, opis_bledu_walidacji=NULL where icolor=3 and id=:_id and icolor = 3";

      SqlSetCommand(sel);
      SqlAddParameter("_id", id_e_deklaracje[0]);
      SqlOpenDml();
      GridRefresh("E_DEKLARACJE", id_e_deklaracje[0]);
    }

    public void A04()
    {
      T = ReadFieldPanel("E_DEKLARACJE", "xml_save");

      // T[0] holds the parent's xml_save flag, and setting result to false accompanies the
      // refusal.
      if (T[0])
      {
        ShowM("Do deklaracji zapisanej do xml nie można dodawać", "Komunikat", 0, 2);
        result = false;
        return;
      }
    }

    public void A06()
    {
      T = ReadFieldPanel("E_DEKLARACJE", "xml_save");

      if (T[0])
      {
        ShowM("Deklaracji zapisanej do xml nie można poprawiać", "Komunikat", 0, 2);
        result = false;
        return;
      }
    }

    public void A10()
    {
      // A12 reads tx4 and id_e_deklaracje filled by A11; if A11 returns early on a saved
      // declaration, A12 is skipped.
      A11();
      if (T[0])
        return;
      A12();
    }

    public void A11()
    {
      T = ReadFieldPanel("E_DEKLARACJE", "xml_save");

      if (T[0])
      {
        ShowM("Deklaracji zapisanej do xml nie można kasować", "Komunikat", 0, 2);
        result = false;
        return;
      }

      id_e_deklaracje = ReadField("id_e_deklaracje");
      id_e_deklaracje_conf_spec = ReadField("id_e_deklaracje_conf_spec");

      // COALESCE turns a missing period or master field into 0, so A12's greater-than-zero tests
      // treat it as unset.
      SqlSetCommand("SELECT COALESCE(okres_rozliczeniowy, 0), COALESCE(master_field, 0), formula_source FROM e_deklaracje_conf_spec WHERE id = " + ToString(id_e_deklaracje_conf_spec[0]));
      SqlOpenQuery(0);
      dynamic wynik;
      SqlRead(out wynik);
      tx4 = TablCopy(wynik);

    }


    public void A12()
    {
      // With tx4 = {2, 0, false}, the parent grid is refreshed and the combo ending in "_2" is
      // reloaded, while the specification grid is left alone.
      if (tx4[0] > 0 || tx4[1] > 0)
      {
        GridRefresh("E_DEKLARACJE", id_e_deklaracje[0]);
      }

      if (tx4[0] > 0)
      {
        ReloadComboData("E_DEKLARACJE", "CB_E_DEKLARACJE_OKRES_ROZLICZENIOWY_" + ToString(tx4[0]));
      }

      if (tx4[2])
      {
        GridRefresh("E_DEKLARACJE_SPEC");
      }

    }
  }
}
