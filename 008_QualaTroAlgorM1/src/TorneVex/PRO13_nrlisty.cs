/*
 * Builds a SQL filter over produkcja.v_lista_ciec from two toolbar fields, a project identifier
 * and a list number, and loads the grid sorted by numer, lporz.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.TorneVex
{
  public class PRO13_nrlisty : AlgorBase
  {

    public void A03()
    {
      
      find = GetToolStripValue("PRO13", "PRO13_projektw");
      find_lista = GetToolStripValue("PRO13", "PRO13_nrlisty");

      //wzorzec nie mo¿e zawieraæ znaków, które inaczej interpretowane s¹ w wyra¿eniach regularnych
      if (find + "" == "+" || find + "" == "*" || find + "" == "(" || find + "" == ")")
        return;

      wh = " true ";

      if (Length(find) > 0)
      {
        where = "id_projekt=(select p.id from produkcja.projekt p left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr where rok_kal||'/'||r.rejestr||'/'||nr_projekt||'.'||nr_projekt2~*'^" + (find + "").Replace("'", "''") + "$' limit 1)";
        wh = wh + " and " + where;
      }

      if (Length(find_lista) > 0)
      {
        wh = wh + " and numer||'/'||rok_kal='" + (find_lista + "").Replace("'", "''") + "'";
      }

      if (Length(find_lista) == 0 && Length(find) == 0)
      {
        // With no filter given, "false" shows no rows instead of the whole view.
        wh = "false";
      }

      _select = " * ";


      GridSelect(_select, " produkcja.v_lista_ciec ", wh, "", "", "", "numer,lporz");
    }
  }
}
