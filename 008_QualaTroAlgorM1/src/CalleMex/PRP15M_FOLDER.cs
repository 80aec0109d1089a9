using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex {
	public class PRP15M_FOLDER : AlgorBase {
		// (Folder) folder przydzielony do modułu

		public void A00() {
			// Opens the document folder assigned to this module.
			GetFolderController().Open();
		} // action A00

	}
}
