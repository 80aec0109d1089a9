/*
 * One UBL extension: a text name in Cbc and its content as an ExtensionContent element in the Ext
 * namespace.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class UBLExtension {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Name { get; set; }
		[XmlElement(Namespace = Namespaces.Ext)]
		public ExtensionContent ExtensionContent { get; set; }
	}
}
