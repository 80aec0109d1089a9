/*
 * Refreshes counters under the DR01B key on show and hide, and A11 rejects an id while
 * ks_plandow_poz still has rows referencing it.
 */
using System.Linq;
using QualaTro.Algor;
using Microsoft.CSharp;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
	public class DR01B : AlgorBase
    {
		public void A01() // On Show
		{
            RefreshCounters("DR01B");
		}
        public void A11() // Validate list = id
        {
            OB = ReadField("id"); // Read argument
            SqlSetCommand(@" select exists (select 1 from ks_plandow_poz where id_ks_plandow=:_id) ");
            SqlAddParameter(":_id", 0, OB[0]);
            SqlOpenQuery();
            EX = ReadSelect();
            // EX[0] holds the exists result; when true, the message is shown and result becomes
            // false, otherwise result is left untouched.
            if (EX[0])
            {
                ShowM("Przed skasowaniem dokumentu wykasuj najpierw wszystkie pozycje ze specyfikacji tego dokumentu");
                result = false;
                return;
            }
        }
        public void A03() // On Hide
        {
            RefreshCounters("DR01B");
        }
    }
}
