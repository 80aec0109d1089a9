/*
 * Handles form events for correspondence items: it hides the UI for one firm, draws the scan
 * count, gates adding, editing and deleting, and keeps row colour and invoice dates in step. The
 * add, edit and delete checks each query se_uprawnienia for the master id and for either the
 * person or the '.' row. They take the first row by descending person and refuse when there is no
 * row or the operation is "P". A refusal shows a message and sets result to false.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.A1.TortaLix {
public class SEK01P : AlgorBase {
   public void A00() {
  // Only for firm "ZWS" are the SEK01S tab and three buttons hidden.
  if (idfirm == "ZWS") {
 HideTabs("SEK01S", true);
 HideButton("BSEK01PP", true);
 HideButton("BSEK01PD", true);
 HideButton("BSEK01PSCAN", true);
}
} 
   public void A01() {
 font = Tabl("Courier New", 12, 0);
 color = "0;0;128";
 // A03 draws with the font and colour set just above, so they must be assigned before this call.
 A03();
} 
   public void A03() {
 T = ReadField2("id");
 // With an empty id no count is drawn, and the box is only refreshed.
 if (!IsEmpty(T[0])) {
 SqlSetCommand(" SELECT count(*) FROM ks_faz_scan WHERE id_se_korespondencja_poz=:_id ", 0);
 SqlAddParameter("_id", T[0]);
 SqlOpenQuery(0, null);
 SCAN = ReadSelect(0);
 // A count above zero is written at (940,233) with a marker at (950,230). Otherwise blanks are
 // drawn at both positions.
 if ((SCAN[0] > 0)) {
 DrawString(ToString(SCAN[0]), "font", color, 940, 233);
 DrawString("▒", "font", color, 950, 230);
} else {
 DrawString("   ", "font", color, 940, 233);
 DrawString("   ", "font", color, 950, 230);
}
}
 RefreshPcBox();
} 
   public void A04() {
 T = ReadFieldMaster("id");
 _id = T[0];
 _rodzaj = GetToolStripValue("SEK01P", "SEK01P_rodzaj");
 // The "Z" register blocks adding before any permission query is run.
 if ((_rodzaj == "Z")) {
 result = false;
 ShowM("W rejestrze 'Wysłane' nie można dodawać rekordów", "Komunikat", 0, 2 );
} else {
 // The descending order on osoba decides whether the person's own row or the '.' row is taken.
 SqlSetCommand(@" select operacja from se_uprawnienia where id_se_korespondencja=:_id::int8 and (osoba=:osoba or osoba='.') order by osoba desc limit 1");
 SqlAddParameterT<long>("_id",_id);
 SqlOpenQuery(0, null);
 S = ReadSelect(0);
 if (!IsSelect) {
 ShowM("Nie posiadasz uprawnień", "Komunikat", 0, 2 );
 result = false;
} else if ((S[0] == "P")) {
 ShowM("Edycja zablokowana w uprawnieniach", "Komunikat", 0, 2 );
 result = false;
}
}
} 
   public void A06() {
 T = ReadFieldMaster("id");
 _id = T[0];
 _rodzaj = GetToolStripValue("SEK01P", "SEK01P_rodzaj");
 if ((_rodzaj == "Z")) {
 result = false;
 ShowM("W rejestrze 'Wysłane' nie można poprawiać rekordów", "Komunikat", 0, 2 );
} else {
 SqlSetCommand(@" select operacja from se_uprawnienia where id_se_korespondencja=:_id::int8 and (osoba=:osoba or osoba='.') order by osoba desc limit 1");
 SqlAddParameterT<long>("_id",_id);
 SqlOpenQuery(0, null);
 S = ReadSelect(0);
 if (!IsSelect) {
 ShowM("Nie posiadasz uprawnień", "Komunikat", 0, 2 );
 result = false;
} else if ((S[0] == "P")) {
 ShowM("Edycja zablokowana w uprawnieniach", "Komunikat", 0, 2 );
 result = false;
}
}
} 
   public void A09() {
 T = ReadField("wymodp", "id_se_korespondencja_poz", "data_wplywu", "id_ks_faz");
 // If wymodp is set and data_wplywu is empty, icolor becomes 12. If wymodp is set and a date is
 // present, icolor is left unchanged.
 if (T[0]) {
 if (IsEmpty(T[1])) {
SaveField("icolor", 12);
}
} else {
 SaveField("icolor", NULL);
}
} 
   public void A10() {
 T = ReadField("wymodp", "id_se_korespondencja_poz", "data_wplywu", "id_ks_faz");
 if (!IsEmpty(T[3])) {
 // The query returns whether the linked invoice's d_wplywu differs from the correspondence date.
 // Only answer 6 overwrites the invoice date.
 SqlSetCommand(@" select :_d_wplywu::date<>d_wplywu from ks_faz where id=:_id_faz ");
 SqlAddParameterT<long>("_id_faz", T[3]);
 SqlAddParameterT<DateTime>("_d_wplywu", T[2]);
 SqlOpenQuery(0, null);
 S = ReadSelect(0);
 if (S[0]) {
 k = ShowM("Data wpływu faktury różna od daty wpływu korespondencji POPRAWIĆ ?", "Komunikat", 4);
 if ((k == 6)) {
 SqlSetCommand(@" UPDATE ks_faz SET d_wplywu=:_d_wplywu::date WHERE id=:_id_faz ");
 SqlAddParameterT<long>("_id_faz", T[3]);
 SqlAddParameterT<DateTime>("_d_wplywu", T[2]);
 SqlOpenQuery(0, null);
}
}
}
} 
   public void A11() {
 _rodzaj = GetToolStripValue("SEK01P", "SEK01P_rodzaj");
 T = ReadFieldMaster("id");
 _id = T[0];
 sel=@"SELECT u.operacja, 
                           coalesce(k.del_wyslane,false)
            		FROM se_uprawnienia u
            		JOIN se_korespondencja k ON k.id = u.id_se_korespondencja
            		WHERE u.id_se_korespondencja=:_id::int8 AND (u.osoba=:osoba or u.osoba='.')
            		ORDER BY u.osoba DESC LIMIT 1
            		";
 SqlSetCommand(sel);
 SqlAddParameterT<long>("_id",_id);
 SqlOpenQuery(0, null);
 S = ReadSelect(0);
 if (!IsSelect) {
 ShowM("Nie posiadasz uprawnień", "Komunikat", 0, 2 );
 result = false;
} else if ((S[0] == "P")) {
 ShowM("Edycja zablokowana w uprawnieniach", "Komunikat", 0, 2 );
 result = false;
}
// This runs even after a permission refusal. In register "Z", deleting also needs
// se_korespondencja.del_wyslane, and coalesce treats a null flag as false.
if (((_rodzaj == "Z") && !S[1])) {
 ShowM("Kasowanie pozycji wysłanych zablokowane w ustawieniach korespondencji !", "Komunikat", 0, 2 );
 result = false;
}
} 
   public void A32() {
 x1 = 0;
} 
} 
}
