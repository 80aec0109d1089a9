namespace QualaTro.Algor.A1.AvAdministracja {
    public class AE28: AlgorBase {
        public new void A00() {
            // The inbox row is selected first because its id_email is the account passed to the
            // counter function.
            GridRecordSeek("AE28", new string[] { "nazwa", "Odebrane" });
            T1 = ReadField("id_email");
            SqlSetCommand(" select iksys.mail_counter( :id_email ) ");
            SqlAddParameterT<long>("id_email", T1[0]);
            SqlOpenDml();
            GridRefresh("AE28");
        }  // void A00() 


        /*
        Procedura blokująca edytowanie lub usuwanie specjalnych katalogów
        0 nie można edytować katalogów standardowych
        */
        public new void A06() {
            T = ReadField("nazwa");
            c = "(";
            a = Trim(Split(T[0], c, 0));
            // The check compares the name only up to the first "(", trimmed, so a displayed
            // "Odebrane (3)" still matches "Odebrane"; a name with no "(" is compared whole.
            if ((a == "Odebrane")||(a == "Wysłane")||(a == "Spam")||(a == "Robocze")||(a == "Usunięte")||(a == "Wychodzące")) {
                ShowM("Nie można poprawiać nazwy tego katalogu", "Poczta", 0, 3);
                // Setting result to false cancels the rename, and the message tells the user why.
                result = false;
            }  // if ((a == "Odebrane")||(a == "Wysłane")||(a == "Spam")||(a == "Robocze")||(a == "Usunięte")||(a == "Wychodzące"))
        }  // void A06() 


        /*
        Procedura blokująca edytowanie lub usuwanie specjalnych katalogów
        0 nie można edytować katalogów standardowych
        */
        public new void A11() {
            T = ReadField("nazwa");
            c = "(";
            a = Trim(Split(T[0], c, 0));
            // The same six standard folder names as the rename check; both lists must be kept in
            // step.
            if ((a == "Odebrane")||(a == "Wysłane")||(a == "Spam")||(a == "Robocze")||(a == "Usunięte")||(a == "Wychodzące")) {
                ShowM("Nie można kasować tego katalogu", "Poczta", 0, 3);
                result = false;
            }  // if ((a == "Odebrane")||(a == "Wysłane")||(a == "Spam")||(a == "Robocze")||(a == "Usunięte")||(a == "Wychodzące"))
        }  // void A11() 


        public new void A13() {
            GridRecordSeek("AE28", new string[] { "nazwa", "Odebrane" });
            T1 = ReadField("id_email");
            SqlSetCommand(" select iksys.mail_counter( :id_email ) ");
            SqlAddParameterT<long>("id_email", T1[0]);
            SqlOpenDml();
            GridRefresh("AE28");
            // Unlike A00, this also moves the AE28K grid to its first record after the counters
            // are refreshed.
            GridFirstRec("AE28K");
        }  // void A13() 


    }  // class AE28
}  // namespace QualaTro.Algor.A1.AvAdministracja
