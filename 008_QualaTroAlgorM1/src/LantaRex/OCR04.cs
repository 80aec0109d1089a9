/*
 * Handlers on an AlgorBase subclass that guard record changes by the icolor field, capture new and
 * old id_oc_podwieszanie values, and look up text for that id through a SQL function, showing it
 * when non-empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR04 : AlgorBase
    {
        public void A06()
        {
            DN = ReadField("icolor");
            // An empty first icolor value blocks the action by setting result to false after the
            // message.
            if (IsEmpty(DN[0]))
            {
                ShowM("Odwieszanie zatwierdzone - nie można poprawiać", "Ocynkowania");
                result = false;
            }
        }

        public void A09()
        {
            TNEW = ReadField2("id_oc_podwieszanie", "id");
            TOLD=ReadFieldOld("id_oc_podwieszanie");
        }

        public void A10()
        {
            T =  ReadField("id_oc_podwieszanie");
            SqlSetCommand(" SELECT ocynk.trawersa_monit( :_id_oc_podwieszanie :: bigint) ");
            SqlAddParameterT<long>("_id_oc_podwieszanie", T[0]);
            SqlOpenQuery();
            KOM =  ReadSelect();
            // Only non-empty query text opens the 800 by 600 HTML window.
            if (!(KOM[0] == ""))
            {
                ShowHtml(800, 600,  "Wymagania klienta", KOM[0]);
            }
        }

        public void A11()
        {
            DN = ReadField("icolor");
            if (IsEmpty(DN[0]))
            {
                ShowM("Odwieszanie towaru zatwierdzone - nie można kasować", "Ocynkowania");
                result = false;
            }
        }


    }
}
