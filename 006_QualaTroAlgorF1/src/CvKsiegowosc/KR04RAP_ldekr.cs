/*
 * Fills the record's empty "konto" field with an account template taken from the cash register
 * description table, matched by the register's kods and the record's ldekr. It first checks the
 * document code in sl_sd to choose between the two template columns. It then runs one of two
 * queries, depending on whether a linked party is set. konto is written only when that query
 * returns a row.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc {
  public class KR04RAP_ldekr: AlgorBase
  {
    public void A03()
    {
      // T holds the values in read order: T[0] id_ks_kasa, T[1] ldekr, T[2] konto, T[3]
      // id_kontr_perso, T[4] id_sl_sd.
      T = ReadField("id_ks_kasa", "ldekr", "konto", "id_kontr_perso", "id_sl_sd");
      // Reset first, so that a missing sl_sd row leaves the flag false.
      kb_p = false;
  
      SqlSetCommand(" SELECT sd FROM sl_sd WHERE id =:_id");
      SqlAddParameter("_id", T[4]);
      SqlOpenQuery();
      TK = ReadSelect();
      // kb_p is true only for codes KP or BP, and it makes both queries use kontokb_p instead of
      // kontokb_w.
      if (IsSelect && (TK[0]=="KP" || TK[0]=="BP"))   kb_p = true;
      
      // Runs only when ldekr is set and konto is still empty, so an account that is already filled
      // in is never overwritten.
      if (!IsEmpty(T[1]) && IsEmpty(T[2]))
      {
        if (!IsEmpty(T[3]))
        {
          // For kp='K', the template's 'kontr' becomes nr_kontr (default '00000') and 'kat'
          // becomes kat_priorytet (default '01'). For 'P', 'prac' becomes nr_pridep or nr_pridez
          // (default '0000'). For example, '201-kontr' with no nr_kontr gives '201-00000'.
          s1 = @"
                            select case when kp.kp='K' then replace(replace(coalesce(case when :kb_p then ro.kontokb_p else ro.kontokb_w end,''),'kontr',coalesce(k.nr_kontr,'00000')),'kat',coalesce(k.kat_priorytet,'01'))
                                        when kp.kp='P' then replace(coalesce(case when :kb_p         then ro.kontokb_p else ro.kontokb_w end,''),'prac',coalesce(p.nr_pridep,p.nr_pridez,'0000'))
                                        else coalesce(case when :kb_p                                then ro.kontokb_p else ro.kontokb_w end,'')
                                   end as konto
                            from ks_kasa           b
                            join sl_kasa          sl on sl.id = b.id_sl_kasa
                            join ks_rejestry_opis ro on ro.tdekr=sl.kods and ro.ldekr=:ldekr
                            left join kontr_perso kp on kp.id = :id_kontr_perso
                            full join kontr        k on kp.id_kontr = k.id
                            full join ka_perso     p on kp.id_perso = p.id
                            where b.id=:id_ks_kasa
                   	     ";
          SqlSetCommand(s1);
          SqlAddParameter("id_ks_kasa", T[0]);
          SqlAddParameter("ldekr", T[1]);
          SqlAddParameter("id_kontr_perso", T[3]);
          SqlAddParameter("kb_p", kb_p);
          SqlOpenQuery();
          TP = ReadSelect();
          // With no row, konto is left empty.
          if (IsSelect)
          {
            SaveField("konto", TP[0]);
          }
        }
        else
        {
          // With no linked party, the template is used unchanged, with no placeholder replacement.
          s1 = @"
                            select coalesce(case when :kb_p then ro.kontokb_p else ro.kontokb_w end,'') as konto
                            from ks_kasa           b
                            join sl_kasa          sl on sl.id = b.id_sl_kasa
                            join ks_rejestry_opis ro on ro.tdekr=sl.kods and ro.ldekr=:ldekr
                            where b.id=:id_ks_kasa
                   	     ";
          SqlSetCommand(s1);
          SqlAddParameter("id_ks_kasa", T[0]);
          SqlAddParameter("ldekr", T[1]);
          SqlAddParameter("kb_p", kb_p);
          SqlOpenQuery();
          TP = ReadSelect();
          if (IsSelect)
          {
            SaveField("konto", TP[0]);
          }
        }
      }
    }
  }
}
