/*
 * Three screen handlers derived from AlgorBase, each with an A00 entry method. AE03 checks whether
 * the logged-in database user may add users and hides a button if not. AE03ZADINFO paints a fixed
 * Polish help text about the scheduled mail task table and its SQL helper functions. AE03ZADSEND
 * sends a test mail for the selected task through a single database query and reports the query's
 * result. The handlers share no state, and each runs its SQL through the inherited set, open and
 * read calls in that order.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
    /// <summary>
    /// Limits this screen for database users who lack the add-users right.
    /// </summary>
    public class AE03 : AlgorBase
    {
        public void A00()
        {
            // current_user is the PostgreSQL session role, so the check follows the database login
            // and not any value on screen.
            SqlSetCommand(" select can_add_users from iksys.users where user_name=current_user ");
            SqlOpenQuery(0);
            // Only the first row is read, and its first column holds the can_add_users flag.
            OS = (object[])ReadSelect(0);
            // When the flag is false, the button BAE03N2X is hidden. When it is true nothing
            // changes, so a button hidden earlier is not shown again here.
            if (!(OS[0]))
            { 
                HideButton("BAE03N2X", true);
            }
        }
    }


    /// <summary>
    /// Draws a static help text and reads no data.
    /// </summary>
    public class AE03ZADINFO : AlgorBase
    {
        public void A00()
        {
            CBUPRAWUSER = 0;
            // The heading is drawn at 20,20 with the first font and the second colour. The body is
            // drawn at 20,50 in the monospaced second font, so its indentation lines up.
            font = Tabl("Verdana", 11, 0);
            font1 = Tabl("Courier New", 10, 0);
            color = "0;0;0";
            color1 = "128;48;16";
            DrawString("Instrukcja:", "font", color1, 20, 20);
            
            // The verbatim string keeps its line breaks and leading spaces, so the drawn text
            // follows this layout. It describes each column of iksys.users_zadania and the SQL
            // functions that build and send the mail.
            opis =  @" Parametry maila SMTP należy wprowadzić dla użytkownika postgres.

                      Na potrzeby programu można używać naszych adresów:
            		        1)bledy@mail.example
            		        2)zadania@mail.example
            
                      Opis własny - opis nazwy zdarzenia,
            		  Data start -  data od której program ma rozpocząć wykonywanie zadania,
            		  Deklaracja wykonania - deklaracja interwału wykonywania zadania,
            		  Body CSS - podstawowe body wstawiana z a2,
            		  Body CSS gotowe - możliwość wybrania innego body niż podstawowe, dodatkowe body deklarujemy w funkcji iksys.users_zadania_body_gotowe(),
            		  Raporty gotowe - możliwość wybrania raportów gotowych deklaracja w funkcji iksys.users_zadania_rap_gotowe(),
            		  Adresat - adresy do których ma być wysyłany mail, możliwość podawania wielu adresów po znaku ; 
            		  Tytuł- tytuł raportu,
            		  Naglówek - Nagłówek raportu,
            		  Adnotacje - dodatkowe adnotacje, 
            		  Nad tabelą - opis nad tabelą,
            		  Kolumny - deklaracja tablicy technicznej w postaci {{pola z selekta - ponowić jak w selekcie},{Nazwy kolumn na raporcie},{szerokości kolumn nie działa}},
            		  Wartości - select do wysłanych wartości,
            		  Data ostatniego wykonania - data ostatniego wykonania,
            		  Dane wysłane - pole przechowuje ostatnie wysłane dane,
            		  Bloka - możliwość zablokowania zadania,

                      Tabela: iksys.users_zadania 
       				  Funkcje SQL:
            				1) iksys.users_zadania_rap_gotowe() deklaracja raportów gotowych,
            				2) iksys.users_zadania_body_gotowe() deklaracja body gotowych,
            				3) public.send_mail_genhtml_zadania(_select text,_kol text[]) funkcja generuje html z podanego selekta,
            				4) public.send_email_create_masage_zadania(_body text,_tytul text,_naglowek text,_data text, _adnotacje text,_nad_tabela text,_kolumny text,
                               _wartosci text) funkcja generuje maila z html-u już z danymi,
            				5) iksys.users_zadania(_id_zad :: bigint) globalna funkcja, którą trzeba dodać do pg_agenta

                      Funkcje dodatkowe:
            				1) Podgląd maila - funkcja umożliwia wygenerowanie html-a i odpalenie go w przeglądarce
            				   UWAGA!!! Generowany plik musi być zapisany na ścieżce c:\EDEN\,
            				2) Wyślij maila test - funkcja wysyła maila z danego zadania na pierwszy adres mail z listy.

            		  Miłego korzystania :-).
            			";

            DrawString(opis, "font1", color, 20, 50);
        }
    }


    /// <summary>
    /// Sends a test message for the task row that is currently selected.
    /// </summary>
    public class AE03ZADSEND : AlgorBase
    {

        public void A00()
        {
            // Only the first element of T is used, as the task key.
            T = ReadField("id");

            // The recipients are looked up and the body is built in one query. For each text part,
            // a field from the ready-made report joined on id_rap_gotowe comes first, then the
            // task's own field, then an empty string. The body comes from the ready-made body
            // joined on id_body_gotowe, or else from the task. Kolumny and wartosci have no empty
            // fallback.
            s2 = @"
            		SELECT send_email_utf8_html('bledy@mail.example'::text,
            			   '<SMTP_PASSWORD>'::text,
            			   'smtp.mail.example'::text,
            			   587,
            			  (select mail_to from iksys.users_zadania where id=:_id_zad)::text,
            			  'test zadan',
            			  (select public.send_email_create_masage_zadania( coalesce(b.body,z.body)::text,
            							                                   coalesce(r.tytul,z.tytul,'')::text,
            							                                   coalesce(r.naglowek,z.naglowek,'')::text,
            							                                   z.data::text,
            							                                   coalesce(r.adnotacje,z.adnotacje,'')::text,
            							                                   coalesce(r.nad_tabela,z.nad_tabela,'')::text,
            							                                   coalesce(r.kolumny,z.kolumny)::text,
            							                                   coalesce(r.wartosci,z.wartosci)::text) from iksys.users_zadania z
            		LEFT JOIN ( select * from iksys.users_zadania_rap_gotowe()) r ON r.id=z.id_rap_gotowe
            		LEFT JOIN ( select * from iksys.users_zadania_body_gotowe()) b ON b.id=z.id_body_gotowe
            		WHERE z.id=:_id_zad))
            			";

            SqlSetCommand(s2);
            // The id is bound as a 64-bit value to match the bigint key. It feeds both the
            // recipient subquery and the message subquery.
            SqlAddParameterT<long>("_id_zad",T[0]);
            SqlOpenQuery(0);
            // The first column of the first row holds the value returned by send_email_utf8_html,
            // which is shown before the note about the first address.
            IL = (object[])ReadSelect(0);
            ShowM(IL[0]+@"
 mail został wysłany tylko na pierwszy z podanych adresów.","Komunikat",0,2);
         }
    }
}
