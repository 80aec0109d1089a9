/*
 * Guards the lines of an interest note: A02 reloads the FR05 grid for the master record's id. A04,
 * A06 and A11 read the master's id_ks_velsavik and, when it blocks the action, show a message and
 * set result to false to refuse adding, editing or deleting a line.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.F1.AvFinanse
{
    public class FR05S : AlgorBase
    {
        public void A02()
        {
            Tid = (object[])ReadFieldMaster("id");
            // The grid is reloaded only when the master has an id.
            if (!IsEmpty(Tid[0])) GridRefresh("FR05", Tid[0]);
        }

        public void A04()
        {
            Tr = (object[])ReadFieldMaster2("id_ks_velsavik");
            // A nonzero id_ks_velsavik on the master marks the note as posted, which blocks adding
            // lines.
            if ((Tr[0] != 0))
            {
                ShowM("Nie można dodawać pozycji do odsetek zadekretowanych.", "Kompensata", 0, 2);
                result = false;
            }
        }

        public void A06()
        {
            Tr = (object[])ReadFieldMaster2("id_ks_velsavik");
            if ((Tr[0] != 0))
            {
                ShowM("Nie można poprawiać pozycji odsetek zadekretowanych.", "Finanse", 0, 2);
                result = false;
            }
        }

        public void A11()
        {

            Tr = (object[])ReadFieldMaster2("id_ks_velsavik");
            if ((Tr[0] != 0))
            {
                ShowM("Nie można usuwać pozycji  zadekretowanych.", "Kompensata", 0, 2);
                result = false;
            }
            // This check runs even after the first one failed, so both messages can appear.
            Tr = (object[])ReadField("auto");
            // Coalesce maps a null auto to false, so a line with no flag can still be deleted.
            if ((Coalesce(Tr[0], false) == true))
            {
                ShowM("Ta pozycje można skasować tylko za pomocą funkcji <Odłącz pozycję od noty>", "Finanse", 0, 2);
                result = false;
            }


        }
    }
}
