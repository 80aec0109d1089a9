using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	/// <summary>
	/// A reference to a line of another document by its line number.
	/// </summary>
	public class LineReference {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string LineID { get; set; }
	}
}
