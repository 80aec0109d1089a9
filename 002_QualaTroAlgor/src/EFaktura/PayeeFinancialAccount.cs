/*
 * An account to be paid into: its identifier as cbc:ID, an account name, and the bank branch as a
 * nested FinancialInstitutionBranch element. PaymentMeans holds one.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class PayeeFinancialAccount {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Name { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public FinancialInstitutionBranch FinancialInstitutionBranch { get; set; }
	}
}
