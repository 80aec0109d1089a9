using System;
using System.IO;
using System.Linq;

namespace QualaTro.Algor.P1.Kadry
{
    public class BHR01ETECZKAADD : AlgorBase
    {
        /// <summary>
        /// Reads the chosen file into memory, asks for three values in an input box, then inserts
        /// one e_teczka row holding the file bytes, its path and name, and those values.
        /// </summary>
        public void A00()
        {
            // Cleared first so the check after OpenDialog passes only when the dialog has set a
            // path; a leftover value would import an earlier file again.
            MyPathFile = "";
            T = ReadFieldMaster("id");
            mpn = MasterPanelName();
            // Panels HR01 and HR02 take the key from the id field, and any other panel takes it
            // from id_ka_perso.
            if (mpn == "HR01" || mpn == "HR02")
                T = ReadFieldMaster("id");
            else
                T = ReadFieldMaster("id_ka_perso");
            a = OpenDialog("Wszystkie pliki (*.*)|*.*");
            if (MyPathFile != "")
            {
                var filename = Path.GetFileName(MyPathFile);
                if (File.Exists(MyPathFile))
                {
                    byte[] file = File.ReadAllBytes(MyPathFile);

                    def = ToString("", null) + "|@|" + ToString("", null) + "|@| ";
                    sel1 = "select poz.kods as v, poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'ETECZKA' order by poz.lporz";
                    sel2 = "select poz.kods as v, poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'ETECZKADOK' order by poz.lporz";
                    // Defaults and queries are split on "|@|" in the same order as the three
                    // fields: two combo boxes filled from the ETECZKA and ETECZKADOK dictionaries,
                    // then a text box.
                    sel = sel1 + " |@| " + sel2 + "|@| ";
                    KmC = MyInputBox("ComboBox|@|ComboBox|@|TextBox", "Teczka|@|Typ dokumentu|@|Opis dokumentu", def, sel);
                    c = "|@|";
                    if (KmC != "Cancel")
                    {
                        // After splitting, TKmC[0], [1] and [2] hold the two combo values and the
                        // text value, matching the teczka, typ_dok and opis parameters below.
                        KmC = KmC.Replace(c, "«");
                        TKmC = SplitToTabl(KmC, "«");

                        SqlSetCommand("insert into   e_teczka (id_ka_perso,path,data_utworzenia,plik,opis,teczka,typ_dok,plik_nazwa) values (:_id,:_path,now(),:_plik,:_opis,:_teczka,:_typ_dok,:_filename)", 0);
                        SqlAddParameter("_id", T[0]);
                        SqlAddParameter("_path", MyPathFile);
                        SqlAddParameter("_filename", filename);
                        SqlAddParameter<byte[]>("_plik", file);
                        SqlAddParameterT<string>("_opis", TKmC[2]);
                        SqlAddParameterT<string>("_teczka", TKmC[0]);
                        SqlAddParameterT<string>("_typ_dok", TKmC[1]);
                        SqlOpenDml();
                    }
                }

                // Runs whenever a path was chosen, even if the file was missing or the input box
                // was cancelled.
                GridRefresh("HR01ETECZKA");
            }

        }
    }
}
