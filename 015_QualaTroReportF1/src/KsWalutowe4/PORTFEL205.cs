/*
 * Prepares the account 205 portfolio report: A90 runs a parameterised query over FIFO rows for the
 * given year and month, narrowed by any user selection. A91 sets the report title and page
 * options, runs the header algorithm, then prints either a summary or a detailed column header
 * depending on syntet.
 */
using System;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe4
{
  public partial class PORTFEL205 : ReportBase
  {
    private dynamic b_color;
    private dynamic bil_w;
    private dynamic bil_w0;
    private dynamic bil_z;
    private dynamic bil_z0;
    private dynamic fif_w;
    private dynamic fif_w0;
    private dynamic fif_z;
    private dynamic fif_z0;
    public void A90()
    {
      // The column list after the function call sets the name and type of each returned column.
      // The sort groups rows by account and currency symbol, with lp descending first inside each
      // group.
      s1 = @"
                  select *
              	 from modulf1.ks_konto_fifo_rap( :roka::smallint, :mca::smallint) x
            		( lp integer, konto character varying, id bigint, d_dowodu date, sd character varying(3), ndowo integer, lporz integer,
            		  d_vat date,nr_dowodu character varying, opis character varying, osoba character varying, symbw character varying,
            		  data_kurs date, nr_tabeli smallint, kurs numeric(13,6), opera smallint, kwotaw numeric(15,2), kwota numeric(15,2),
            		  nazwa text, kw numeric(15,2), raw numeric(15,2), kz numeric(15,2), raz numeric(15,2)
            		  )
                  WHERE true
                  order by x.konto,x.symbw,lp desc,x.d_dowodu, x.sd, x.ndowo, x.lporz, x.id
                   ";
      if (WarSelekt != "")
      {
        // "WHERE true" is the anchor: with no selection it stays as is, otherwise it becomes
        // "WHERE <condition> AND true".
        s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
      }
      SqlSetCommand(s1);
      // Names match the :roka and :mca placeholders, which the SQL casts to smallint.
      SqlAddParameter("roka", roka);
      SqlAddParameter("mca", mca);
      SqlOpenQuery();
    }
    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Portfel - konto 205";
      raport_selekcja = true;
      raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
      raport_nazwa_rm2 = "";
      RunAlgor("NAGLOWEK0");
      // Summary mode prints seven labelled columns after "w21"; detail mode prints twelve after
      // "p21".
      if (ToBool(syntet))
      {
        DruP(new string[] { "w21", "Konto", "Wal", "Nazwa", "Kwota $$ Fifo", "Kwota zł Fifo", "Kwota $$ Bil.", "Kwota zł Bil." });
      }
      else
      {
        DruP(new string[] { "p21", "Lp",
                            "Data",
                            "Sd",
                            "Nd",
                            "Poz",
                            "Nr dowodu",
                            "Opis",
                            "T",
                            "Kurs",
                            "O",
                            "Kwota $$",
                            "Kwota zł",
        });

      }
    }
  }
}
