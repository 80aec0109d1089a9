/*
 * Shows a lock marker for the current ks_faz record, guards it against edits and passes header
 * changes on to its entries. A00 sets the font and color fields and then calls A03, which reads
 * bloka and draws either a marker or a blank before refreshing the picture box. A06 sets result to
 * false when the record is blocked or has lp_dz. A09 requires d_vat when the record's sl_sd entry
 * has a rej_vat other than 'T'. For an existing record, A09 also offers to copy each changed
 * header value onto the record's ks_dekret rows.
 */
using System;
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KR02: AlgorBase
    {
        
        public void A00()
        {
           font = Tabl("Courier New",20,1);
           color = "255;0;0";
           
          this.A03();
        }

        public void A03()
        {
          TB = ReadField2("bloka");

          // A null bloka counts as not blocked, so the blank branch is drawn.
          TB[0] = Coalesce(TB[0], false);

          // Both branches draw at the same point, 970,16, with the color set in A00.
          if (TB[0])
          {
            DrawString("☻", "font", color, 970, 16);
          }
          else
          {
            DrawString(" ", "font", color, 970, 16);
          }

          base.RefreshPcBox();

        }

        public void A06()
        {
          T = ReadField("id");

          // The query yields true when bloka is true or lp_dz is set; a null bloka counts as
          // false, so a record with neither passes.
          SqlSetCommand(" select coalesce(bloka,false) or lp_dz is not null from ks_faz where id=:id",0);
          SqlAddParameter("id", T[0]);
          SqlOpenQuery(0,null);

          T6 = ReadSelect(0);

          // The message says the invoice is blocked and cannot be corrected; result false reports
          // the rejection to the caller.
          if (T6[0])
          {
            ShowM("Faktura zablokowana - nie można poprawiać","Komunikat",0,2);
            this.result = false;
            return;
          }
        }

        public void A09()
        {
          T = ReadField("d_vat","rok","id_sl_sd");

          // A missing rej_vat is read as 'T', which skips the d_vat check. For example, rej_vat
          // 'N' with an empty d_vat shows the message, moves the cursor to d_vat and sets result
          // to false.
          SqlSetCommand(" SELECT coalesce(rej_vat,'T') FROM sl_sd WHERE id = :_id_sl_sd",0);
          SqlAddParameterT<long>("_id_sl_sd", T[2]);
          SqlOpenQuery(0,null);

          TT = ReadSelect(0);

          if (TT[0] != "T")
          {
            if (IsEmpty(T[0]))
            {
              ShowM("Dokument należy do rejestru VAT - Uzupełnij  pole 'Data vat'","Komunikat",0,2);
              PanelSetCurrentCell("d_vat");
              this.result = false;
              return;
            }
          }

          // A new record has no old values, so the propagation to ks_dekret runs only for existing
          // records.
          r = IsNewRecord();

          if (!r)
          {
            // Both reads list the fields in the same order, so TOLD[i] and TNEW[i] always refer to
            // the same field.
            TOLD = ReadFieldOld("id","d_dowodu","opis","nr_dowodu","d_vat","term_p","zlepr","id_kontr_perso");
            TNEW = ReadField("id","d_dowodu","opis","nr_dowodu","d_vat","term_p","zlepr","id_kontr_perso");

            a = Equals(TOLD[1], TNEW[1]);

            k = 0;

            if (!a)
            {
              k = ShowM("Zmieniono datę dokumentu, czy zmienić w dekrecie ?","Komunikat",4,1);

              // Each update runs only when ShowM returns 6; any other answer leaves ks_dekret
              // unchanged.
              if ((bool)((k) == (6)))
              {
                SqlSetCommand("Update ks_dekret set d_dowodu=:_d where id_ks_faz=:_id ",0);
                SqlAddParameter("_id", TNEW[0]);
                SqlAddParameterT<DateTime>("_d", TNEW[1]);
                SqlOpenDml();
              }
            }

            a = Equals(TOLD[2], TNEW[2]);

            if (!a)
            {
              k = ShowM("Zmieniono opis dokumentu, czy zmienić w dekrecie ?","Komunikat",4,1);

              if ((bool)((k) == (6)))
              {
                SqlSetCommand("Update ks_dekret set opis=:_d where id_ks_faz=:_id ",0);
                SqlAddParameter("_id", TNEW[0]);
                SqlAddParameterT<string>("_d", TNEW[2]);
                SqlOpenDml();
              }
            }

            a = Equals(TOLD[3], TNEW[3]);

            if (!a)
            {
              k = ShowM("Zmieniono numer dokumentu, czy zmienić w dekrecie ?","Komunikat",4,1);

              if ((bool)((k) == (6)))
              {
                SqlSetCommand("Update ks_dekret set nr_dowodu=:_d where id_ks_faz=:_id ",0);
                SqlAddParameter("_id", TNEW[0]);
                SqlAddParameterT<string>("_d", TNEW[3]);
                SqlOpenDml();
              }
            }

            a = Equals(TOLD[4], TNEW[4]);

            if (!a)
            {
              k = ShowM("Zmieniono datę VAT dokumentu, czy zmienić w dekrecie ?","Komunikat",4,1);

              if ((bool)((k) == (6)))
              {
                // The faz_add_icolor trigger on ks_faz is disabled before the direct update of
                // ks_faz.d_vat below and enabled again after it.
                SqlSetCommand(" ALTER TABLE ks_faz disable trigger faz_add_icolor ",0);
                SqlOpenDml();

                SqlSetCommand("Update ks_dekret set d_vat=:_d where id_ks_faz=:_id ",0);
                SqlAddParameter("_id", TNEW[0]);
                SqlAddParameterT<DateTime>("_d", TNEW[4]);
                SqlOpenDml();

                // Unlike the other fields, d_vat is also written straight to ks_faz for this
                // record's id.
                SqlSetCommand("Update ks_faz set d_vat=:_d where id=:_id ",0);
                SqlAddParameter("_id", TNEW[0]);
                SqlAddParameterT<DateTime>("_d", TNEW[4]);
                SqlOpenDml();

                SqlSetCommand(" ALTER TABLE ks_faz enable trigger faz_add_icolor ",0);
                SqlOpenDml();
              }
            }

            a = Equals(TOLD[5], TNEW[5]);

            if (!a)
            {
              k = ShowM("Zmieniono termin płatności dokumentu, czy zmienić w dekrecie ?","Komunikat",4,1);

              if ((bool)((k) == (6)))
              {
                SqlSetCommand("Update ks_dekret set term_p=:_d where id_ks_faz=:_id ",0);
                SqlAddParameter("_id", TNEW[0]);
                SqlAddParameterT<DateTime>("_d", TNEW[5]);
                SqlOpenDml();
              }
            }

            a = Equals(TOLD[6], TNEW[6]);
            b = Equals(TOLD[7], TNEW[7]);

            // zlepr and id_kontr_perso are checked separately but handled together: a change in
            // either one asks a single question about the NIP and then updates both in ks_dekret.
            c = !(a && b);

            if (c)
            {
              k = ShowM("Zmieniono NIP na dokumencie, czy zmienić w dekrecie ?","Komunikat",4,1);

              if ((bool)((k) == (6)))
              {
                SqlSetCommand("Update ks_dekret set zlepr=:_d, id_kontr_perso=:_f where id_ks_faz=:_id ",0);
                SqlAddParameter("_id", TNEW[0]);
                SqlAddParameterT<string>("_d", TNEW[6]);
                SqlAddParameterT<long>("_f", TNEW[7]);
                SqlOpenDml();
              }
            }
          }
        }
    }
}
