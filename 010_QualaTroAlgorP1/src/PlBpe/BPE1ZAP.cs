/*
 * A00 saves the values typed into the numbered screen fields T01, T02 and so on. It maps them, in
 * order, to up to 30 editable components of the form, then updates, clears or inserts the matching
 * pl_bpedit rows for the current entry. It stops first if the master-master status is set or the
 * month is archived. A90 depends on TOs, TPr and alg, which A00 sets, so A00 must run first. In
 * one transaction it runs that algorithm once per ordinal, then shows the collected PL_SHOW rows.
 */
using System.Collections.Generic;
using System.Data;

namespace QualaTro.Algor.P1.PlBpe
{
  public class BPE1ZAP : AlgorBase
  {
    public void A00()
    {
      SqlSetCommand(" SELECT count(*) FROM pl_skladniki WHERE kod_formatka =  :ddd AND bpedit  ");
      SqlAddParameter("ddd", CBBPE1);

      SqlOpenQuery(1);
      TL = ReadSelect(1);
      ilosc = TL[0];
      // TPr is a seven-slot row that A90 fills, and slot 5 is never assigned.
      TPr = Tabl(0, 0, 0, 0, 0, 0, 0);

      lp = 1;

      T = ReadFieldMasterMaster("status");
      if (T[0]) { ShowM("List zablokowanych nie można przeliczać", "Płace"); return; }
      // Later code reads TOs by position: 0 id, 1 id_pl_listy, 2 id_ka_umowy, 3 rok, 4 mc.
      TOs = ReadFieldMaster("id", "id_pl_listy", "id_ka_umowy", "rok", "mc");
      r = ToInt(rokKal); m = ToInt(mcKal);
      TN = this.RMKalArchiw("P1", r, m);
      if (TN) { ShowM("W archiwalnym miesiącu nie można przeliczać", "Płace"); return; }

      s1 = @"
        		SELECT p.id
        		FROM ka_umowy um
        		JOIN ka_perso p on um.id_ka_perso = p.id AND um.id = :iddd
        	";
      SqlSetCommand(s1);

      SqlAddParameter("iddd", TOs[2]);
      SqlOpenQuery(6);
      // osby[0] is the person id written by the INSERT below.
      object[] osby = ReadSelect(6);

      // Rows come in lporz, id order, so the first row pairs with T01, the second with T02.
      SqlSetCommand(@" SELECT id, kodskl FROM pl_skladniki WHERE kod_formatka = :ddd AND bpedit ORDER BY lporz, id  limit 30");
      SqlAddParameter("ddd", CBBPE1);
      SqlOpenQuery(2);
      dynamic skladnik;
      while (SqlRead(2, out skladnik))
      {
        // lp 7 gives "T07", and lp 12 gives "T12".
        if (lp < 10) { ob = "T0" + ToString(lp); } else { ob = "T" + ToString(lp); }
        
        war = this.GetValue(ob);
        c1 = ","; c2 = ".";
        // A comma decimal separator becomes a dot before conversion, so "12,50" becomes "12.50".
        war = Replace(war, c1, c2);

        // coalesce turns a null stored value into 99999999999999, so the comparison below treats
        // null as that number.
        SqlSetCommand(@" SELECT id, coalesce(w_num,99999999999999) FROM pl_bpedit WHERE id_pl_listy_spec = :idd AND id_pl_skladniki = :skl ");
        SqlAddParameter("idd", TOs[0]);
        SqlAddParameter("skl", skladnik[0]);
        
        SqlOpenQuery(3);
        dynamic bpedit = ReadSelect(3);

        // If a row exists it is updated or cleared; otherwise a new row may be inserted.
        if (this.IsSelect)
        {
          // The value is rewritten only when it differs and the field is not empty.
          if(this.ToDecimal(war) != bpedit[1])
          {
            if (Length(ToString(war)) != 0)
            {
              SqlSetCommand(@" UPDATE pl_bpedit SET w_num = :wartosc::numeric WHERE id = :idd ");
              SqlAddParameterT<decimal>("wartosc", this.ToDecimal(war));
              SqlAddParameterT<long>("idd", bpedit[0]);
              SqlOpenDml();
            }
          }
          // An empty field sets the stored value to null.
          if (Length(ToString(war)) == 0)
          {
            SqlSetCommand(@" UPDATE pl_bpedit SET w_num = null WHERE id = :idd ");
            SqlAddParameterT<long>("idd", bpedit[0]);
            SqlOpenDml();
          }
        }
        else
        {
          // An empty field with no existing row writes nothing.
          if (Length(ToString(war)) != 0)
          {            
            s1 = @"
					INSERT INTO pl_bpedit(id_pl_listy, id_ka_umowy, id_ka_perso, rok, mc,
					osoba, id_pl_skladniki, kodskl, w_num, id_pl_listy_spec)
					VALUES(:listy, :umowy, :perso, :r, :m,
					:os, :id_sklad, :kod, :wart, :id_listy_s)
				";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("listy", TOs[1]);
            SqlAddParameterT<long>("umowy", TOs[2]);
            SqlAddParameterT<long>("perso", osby[0]);
            SqlAddParameterT<short>("r", TOs[3]);
            SqlAddParameterT<short>("m", TOs[4]);
            SqlAddParameterT<string>("os", "aaa"); 
            SqlAddParameterT<long>("id_sklad", skladnik[0]);
            SqlAddParameterT<string>("kod", skladnik[1]);
            SqlAddParameterT<decimal>("wart", war);
            SqlAddParameterT<long>("id_listy_s", TOs[0]);
            SqlOpenDml();
          }
        }

        lp = lp + 1;
      }


      // The newest nf_cnf row is used, and a null idoddz becomes empty, so alg is "PLOBL" plus
      // idfirm alone.
      SqlSetCommand(@" SELECT idfirm, coalesce(idoddz,'') FROM iksys.nf_cnf  order by id desc limit 1 ");
      SqlOpenQuery();
      TFirma = ReadSelect();
      alg = "PLOBL" + TFirma[0] + TFirma[1];
      
    }

    public void A90()
    {
      SqlBegin();

      // All ka_kurch triggers are disabled, and then kart_url_up alone is enabled again.
      SqlSetCommand(@" ALTeR TABLE ka_kurch disable trigger all ");
      SqlOpenDml();
      SqlSetCommand(@" ALTeR TABLE ka_kurch  enable trigger kart_url_up ");
      SqlOpenDml();
      SqlSetCommand(@" ALTeR TABLE ka_harmbza disable trigger all ");
      SqlOpenDml();

      // The loop runs from 1 to this maximum for the year, month and contract; a maximum of 0
      // means no runs.
      SqlSetCommand(@" SELECT place.kod_ubez_max(:r::int2, :m::int2, :u::int8 ) ");
      SqlAddParameter("r", TOs[3]);
      SqlAddParameter("m", TOs[4]);
      SqlAddParameter("u", TOs[2]);
      SqlOpenQuery();
      TLp = ReadSelect();
      lporz_max = TLp[0];
      int lp = 1;
      while (lp <= lporz_max)
      {
        TPr[0] = TOs[0]; TPr[1] = TOs[1]; TPr[2] = TOs[2]; TPr[3] = TOs[3]; TPr[4] = TOs[4]; TPr[6] = lp;
        // Each pass reads before RunAlgor and writes after it, keyed by the current ordinal in
        // TPr[6].
        AB_READ(TPr[3], TPr[4], TPr[2], TPr[1], TPr[6]);
        RunAlgor(alg, 0);
        S_WRITE(TPr[3], TPr[4], TPr[2], TPr[1], TPr[6]);
        lp = lp + 1;
      }

      // Triggers are restored inside the same transaction, before the commit.
      SqlSetCommand(" ALTeR TABLE ka_kurch enable trigger all ");
      SqlOpenDml();
      SqlSetCommand(" ALTeR TABLE ka_harmbza enable trigger all ");
      SqlOpenDml();

      SqlCommit();

      keyT = "PL_SHOW";
      r = DTVCount(keyT);
      if (r > 0)
      {
        // Entries are read by a 1-based index, and column 2 of each is appended to T2.
        for (int i = 1; i <= r; i++)
        {
          keyV = DTVReadKeyV(keyT, i);
          T1 = DTVTabl(keyT, keyV);
          T2 = TablAdd(T2, T1[2]);
        }
        ShowT(T2);
      }

      // The refresh happens after the commit and display.
      this.RefreshPictureBox("PN01S");
    }
    

  }
}
