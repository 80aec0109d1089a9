using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR02SPEC : AlgorBase
    {
        /// <summary>
        /// Edit guard: sets result to false to refuse the change. A cancelled order (status -1) is
        /// refused outright. An active order (status above 0) is refused only if its line already
        /// appears in a shipment package.
        /// </summary>
        public void A06()
        {
            T = (object[])ReadFieldMaster2("status");
            if (T[0] == -1)
            {
                ShowM("W zleceniach anulowanych nie można poprawiać", "Kraty", 0, 2);
                result = false;
            }

            // 20150212 nie pozwalam zmian jak jest już cośś, co zaplanowane, w paczkach
            if (T[0] > 0)//zlecenie jest aktywne
            {
                Tid = (object[])ReadField("id");
                // Only whether a packed row exists matters, so the query returns a single boolean.
                this.SqlSetCommand(" select exists( select id from kraty.kr_paczki_spec where id_kr_zlec_spec=:_id_kr_zlec_spec ) ", 0);
                SqlAddParameterT<long>("_id_kr_zlec_spec", Tid[0]);
                SqlOpenQuery(0);
                TL = (object[])ReadSelect(0);
                // Both checks can run, but status -1 never passes the "> 0" test, so only one
                // warning is shown.
                if (TL[0] == true)
                {
                   ShowM("Pozycja jest już spakowana, nie można poprawiać !!!", "Kraty", 0, 2);
                    result = false;
                }

            }//zlecenie jest aktywne



        } //A06 czy nie anulowane - nie można poprawiać

        
    }
}
