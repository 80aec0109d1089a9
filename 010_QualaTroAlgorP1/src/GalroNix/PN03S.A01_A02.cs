/*
 * A01 loads the "id" field into LISTA and refreshes grid PN03S, then A02 shows LISTA's first entry
 * in grid PN03.
 */
namespace QualaTro.Algor.P1.GalroNix {
	public partial class PN03S : AlgorBase {
		public void A01() {
			LISTA = ReadFieldMaster(new string[] { "id" });
			GridRefresh("PN03S");
			A03();
		}
		public void A02() {
			// Reads LISTA as filled by A01, so A01 must run first.
			GridRefresh("PN03", LISTA[0]);
		}
	}
}
