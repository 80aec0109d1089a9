/*
 * Handlers for item rows of a master note: they refresh the OPL35 and OPL30 grids, and refuse
 * adding, editing or deleting items by setting result to false when the master's id_ks_velsavik is
 * nonzero.
 */
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace QualaTro.Algor.F1.AvFinanse
{
    public class OPL35S : AlgorBase
	{
	    public void A02()
		{
			// With no master id there is nothing to filter on, so the refresh is skipped.
			Tid = ReadFieldMaster("id");
            if (!IsEmpty(Tid[0]))
				GridRefresh("OPL35",Tid[0]);
		}

        public void A04()
        {
			Tr = ReadFieldMaster2("id_ks_velsavik");
			// A nonzero id_ks_velsavik on the master note means it is posted; adding items is then
			// refused.
			if ((Tr[0] != 0))
			{
				ShowM("Nie można dodawać pozycji do odsetek zadekretowanych.", "Kompensata", 0, 2);
				result = false;
			}
		}

        public void A06()
        {
			Tr = ReadFieldMaster2("id_ks_velsavik");
			if ((Tr[0] != 0))
			{
				ShowM("Nie można poprawiać pozycji odsetek zadekretowanych.", "Finanse", 0, 2);
				result = false;
			}
		}

        public void A26()
        {
		}

        public void A11()
        {
			Tr = ReadFieldMaster2("id_ks_velsavik");
			if ((Tr[0] != 0))
			{
				ShowM("Nie można usuwać pozycji odsetek zadekretowanych.", "Kompensata", 0, 2);
				result = false;
			}
			// This check runs even after a refusal above, so both messages may appear; Coalesce
			// makes a null auto flag count as false.
			Tr = ReadField("auto");
			if ((Coalesce(Tr[0], false) == true))
			{
				ShowM("Ta pozycje można skasować tylko za pomocą funkcji <Odłącz pozycję od noty>", "Finanse", 0, 2);
				result = false;
			}
		}

        public void A12()
        {
			GridRefreshForm("Opłaty","OPL30");
		}
    }
}
