/*
 * Reads the id field, passes that row's columns from iksys.users_zadania to
 * public.send_email_create_masage_zadania, saves the returned text as c:/eden/TEST.html and opens
 * it.
 */
namespace QualaTro.Algor.A1.Administracja
{
 public class AE03ZADTEST:AlgorBase
    {
      public void A00()
      {
          ShowM("Aby html uruchomił się automatycznie\nmusi być zapisany na c:\\eden\\ ", "Komunikat");
          T = ReadField("id");
          s1 =
                @"
            		select public.send_email_create_masage_zadania( body::text,
            		    tytul::text,
            		    naglowek::text,
            		    data::text,
            		    adnotacje::text,
            		    nad_tabela::text,
            		    kolumny::text,
            		    wartosci::text)::text
            		from iksys.users_zadania
            		where id=:_id_zad
            			";
           
          SqlSetCommand(s1);

          // Only the first element of T is bound to _id_zad.
          SqlAddParameterT<long>("_id_zad", T[0]);

            SqlOpenQuery(0, null);
        
            IL = (object[])ReadSelect();
           
            TxtOpen();
          // The query selects a single text column, so IL[0] holds the whole generated text.
          TxtWrite(IL[0]);
          TxtSaveD(0, "c:/eden/", "TEST", "html", "Pliki tekstowe (*.HTML)|*.HTML", 4);
          // This path must match the folder and name given to TxtSaveD above.
          RunUrl("file:///C:/EDEN/TEST.html");
      }
    }
}
