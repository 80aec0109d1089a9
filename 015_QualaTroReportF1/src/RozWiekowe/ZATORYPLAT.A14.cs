/*
 * Prints the report's "Razem" total row through DruP, taking its cell values from the tw4 array.
 */
#define tcperf
using QualaTro.Report;
using QualaTro.Algor;

using System.Windows.Forms;

namespace QualaTro.Report.F1.RozWiekowe {
	/// <summary>
	/// Raport rozrachunków w podziale n a wiekowe
	/// </summary>
	public partial class ZATORYPLAT:ReportBase {
		public void A14() {
			// With zbiorczy set, template z09 gets tw4[7] to tw4[12] summed into one cell;
			// otherwise p09 shows tw4[5] to tw4[12] each separately.
			if(zbiorczy)
				DruP(
					"z09"
					,"Razem"
					,""
					,""
					,""
					,""
					,""
					,""
					,""
					,tw4[18]
					,tw4[5]
					,tw4[7]+tw4[8]+tw4[9]+tw4[10]+tw4[11]+tw4[12]
					,""
					,""
					);

			else
				DruP(
					 "p09"
					,"Razem"
					,""
					,""
					,""
					,""
					,""
					,tw4[5]
					,tw4[6]
					,tw4[7]
					,tw4[8]
					,tw4[9]
					,tw4[10]
					,tw4[11]
					,tw4[12]
					);
			return;
			}
		}
	}
