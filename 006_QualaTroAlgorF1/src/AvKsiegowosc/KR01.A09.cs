/*
 * Checks a document before saving and pushes edits of a saved document into its linked ks_dekret
 * rows. A09 first looks up rej_vat for the document's sl_sd entry and blocks the save when that
 * entry needs a VAT date but d_vat is empty. For a record that is not new, it compares old and new
 * field values and checks whether any ks_dekret row links to the record's id. Only then does each
 * changed field get its own Yes/No prompt and its own UPDATE, so the user may accept some changes
 * and decline others.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.AvKsiegowosc {

  public partial class KR01 : AlgorBase {

    public void A09() {
      SaveView(":VelsavikUpdate", true);
      T = ReadField("d_vat","rok","id_sl_sd");
      // coalesce turns a null rej_vat into 'T', so only a stored value other than 'T' makes the
      // VAT date mandatory.
      SqlSetCommand(" SELECT coalesce(rej_vat,'T') FROM sl_sd WHERE id = :_id_sl_sd");
      SqlAddParameterT<long>("_id_sl_sd", T[2]);
      SqlOpenQuery();
      TT = ReadSelect(0);
      if (TT[0] != "T") {
        if (IsEmpty(T[0])) {
          ShowM("Dokument należy do rejestru VAT - Uzupełnij pole 'Data vat'","Komunikat",MessageBoxButtons.OK,2);
          PanelSetCurrentCell("d_vat");
          // Setting result to false and returning stops A09 before any ks_dekret row is touched.
          result = false;
          return;
        }
      }

r = IsNewRecord();
if (!r) {
// TOLD and TNEW list the same columns in the same order, so index i names the same field in both;
// index 0 is the id that keys every UPDATE below.
TOLD = ReadFieldOld("id","d_dowodu","opis","nr_dowodu","d_vat","term_p","zlepr","id_kontr_perso");
TNEW = ReadField("id","d_dowodu","opis","nr_dowodu","d_vat","term_p","zlepr","id_kontr_perso");
         SqlSetCommand("Select exists (select 1 from ks_dekret where id_ks_velsavik=:_id) ");
         SqlAddParameter("_id",  TNEW[0]);
         SqlOpenQuery();
         TO = ReadSelect(0);
         // The exists query yields one boolean, so the prompts appear only when at least one
         // ks_dekret row references this id.
         if (TO[0]){
         k=0;
                a = Equals(TOLD[1], TNEW[1]);

if (!a) {
k=ShowM("Zmieniono datę dokumentu, czy zmienić w dekrecie ?","Komunikat",MessageBoxButtons.YesNo,1);
// 6 matches DialogResult.Yes; any other answer leaves ks_dekret unchanged for this field.
if (k==6){SqlSetCommand("Update ks_dekret set d_dowodu=:_d where id_ks_velsavik=:_id ");
          SqlAddParameter("_id",  TNEW[0]);
          SqlAddParameterT<System.DateTime>("_d",  TNEW[1]);
          SqlOpenDml(); }}
                
                a = Equals(TOLD[2], TNEW[2]);

if (!a) {
k=ShowM("Zmieniono opis dokumentu, czy zmienić w dekrecie ?","Komunikat",MessageBoxButtons.YesNo,1);
if (k==6){SqlSetCommand("Update ks_dekret set opis=:_d where id_ks_velsavik=:_id ");
          SqlAddParameter("_id",  TNEW[0]);
          SqlAddParameterT<string>("_d",  TNEW[2]);
          SqlOpenDml(); }}
                
                a = Equals(TOLD[3], TNEW[3]);

if (!a) {
k=ShowM("Zmieniono numer dokumentu, czy zmienić w dekrecie ?","Komunikat",MessageBoxButtons.YesNo,1);
if (k==6){SqlSetCommand("Update ks_dekret set nr_dowodu=:_d where id_ks_velsavik=:_id ");
          SqlAddParameter("_id",  TNEW[0]);
          SqlAddParameterT<string>("_d",  TNEW[3]);
          SqlOpenDml(); }}
                
                a = Equals(TOLD[4], TNEW[4]);

if (!a) {
k=ShowM("Zmieniono datę VAT dokumentu, czy zmienić w dekrecie ?","Komunikat",MessageBoxButtons.YesNo,1);
if (k==6){SqlSetCommand("Update ks_dekret set d_vat=:_d where id_ks_velsavik=:_id ");
          SqlAddParameter("_id",  TNEW[0]);
          SqlAddParameterT<System.DateTime>("_d",  TNEW[4]);
          SqlOpenDml(); }}
                
                a = Equals(TOLD[5], TNEW[5]);

if (!a) {
k=ShowM("Zmieniono termin płatności dokumentu, czy zmienić w dekrecie ?","Komunikat",MessageBoxButtons.YesNo,1);
if (k==6){SqlSetCommand("Update ks_dekret set term_p=:_d where id_ks_velsavik=:_id ");
          SqlAddParameter("_id",  TNEW[0]);
          SqlAddParameterT<System.DateTime>("_d",  TNEW[5]);
          SqlOpenDml(); }}
                
                a = Equals(TOLD[6], TNEW[6]);
                b = Equals(TOLD[7], TNEW[7]);
                // zlepr and id_kontr_perso count as one change: if either differs, a single prompt
                // updates both columns together.
                c = !(a && b);

if (c) {
k=ShowM("Zmieniono NIP na dokumencie, czy zmienić w dekrecie ?","Komunikat",MessageBoxButtons.YesNo,1);
if (k==6){SqlSetCommand("Update ks_dekret set zlepr=:_d, id_kontr_perso=:_f where id_ks_velsavik=:_id ");
          SqlAddParameter("_id",  TNEW[0]);
          SqlAddParameterT<string>("_d",  TNEW[6]);
          SqlAddParameterT<long>("_f",  TNEW[7]);
          SqlOpenDml(); }}
                }}
}
}
}
