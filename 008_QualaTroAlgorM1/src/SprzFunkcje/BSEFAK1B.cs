/*
 * Builds one UBL corrective invoice in memory as a single nested object initializer. It uses the
 * EN 16931 billing customization and profile named in CustomizationID and ProfileID, with amounts
 * in PLN and the tax also restated in EUR. A00 is empty, and A01 does all the work, assigning the
 * result to a local. The correction carries three UBL extensions (a label, the data of the
 * corrected invoice, and the value differences after correction), then the header, document
 * references, parties, delivery, payment details, document-level allowances and charges, tax
 * totals, monetary totals and one credit-note line. Every value is a literal, so each total must
 * be kept in line by hand with the figures it sums, and types with a Pl suffix occur only inside
 * the extensions.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using QualaTro.Algor;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
		/// <summary>
		/// Inherits from AlgorBase and adds no fields of its own. Neither method reads or writes
		/// anything inherited, so the class keeps no state between calls and the order of calls
		/// does not matter.
		/// </summary>
		public class BSEFAK1B : AlgorBase
		{
				/// <summary>
				/// Empty body: a call returns at once and changes nothing, so there is no order in
				/// which A00 and A01 have to be called.
				/// </summary>
				public void
				A00 ()
				{
				}

				/// <summary>
				/// Takes no input and returns nothing. The whole correction is one expression, so
				/// each inner object is built before the outer property it fills is set. If any
				/// constructor or setter throws, c is never assigned and nothing partial remains.
				/// The START and END markers bracket exactly this expression, so a replacement
				/// should cover everything between them to keep the nesting intact.
				/// </summary>
				public void
				A01  ()

				{
						/*---------------CORRINVOICE-------------------START*/
						// Tworzenie faktury korygującej
						var c = new InvoiceCorrection {
								UblExtensions = new UBLExtension[] {
										// EXTENSION: INVOICE STATUS CODE
										new UBLExtension {
												// The first extension sets only a comment text and
												// no Name, unlike the two that follow. It marks the
												// document as a correction and carries no amounts,
												// so no total elsewhere depends on it.
												ExtensionContent = new ExtensionContent {
														Comment = "FAKTURA KORYGUJĄCA"
												}
										},
										// EXTENSION: PECULIAR DATA ABOUT INVOICE
										new UBLExtension {
												Name = "Dane faktury korygowanej",
												ExtensionContent = new ExtensionContent {
														OriginalInvoiceData = new OriginalInvoiceData(){
														AllowanceCharge = new AllowanceChargePl[]{
																//Opłaty i rabaty w kwocie
																new AllowanceChargePl{
																		// As in UBL, ChargeIndicator true marks a charge
																		// that raises the amount, and false marks an
																		// allowance that lowers it. Each Amount equals
																		// BaseAmount times MultiplierFactorNumeric read as a
																		// percent, for example 1000.00 × 1.0 / 100 = 10.00.
																		// A changed factor or base needs Amount recomputed
																		// by hand. The charge here and the allowance below
																		// are both 10.00, so they cancel in the corrected
																		// invoice's net figures.
																		ChargeIndicator = true,
																		AllowanceChargeReasonCode = "PC",
																		AllowanceChargeReason = "Koszty pakowania",
																		MultiplierFactorNumeric = new MultiplierFactorNumeric {
																				Value = 1.0M
																		},
																		Amount = new Amount {
																				Quote = 10.00M,
																				CurrencyId = "PLN"
																		},
																		BaseAmount = new Amount {
																				Quote = 1000.00M,
																				CurrencyId = "PLN"
																		},
																		TaxCategory = new TaxCategoryPl {
																				Id = new ItemIdentification {
																						Id = "S"
																				},
																				Percent = 23.0M,
																				TaxScheme = new TaxSchemePl {
																						Id = new ItemIdentification {
																								Id = "VAT"
																						}
																				}
																		}
																},
																new AllowanceChargePl{
																		ChargeIndicator = false,
																		AllowanceChargeReasonCode = "66",
																		AllowanceChargeReason = "Zapłata gotówką",
																		MultiplierFactorNumeric = new MultiplierFactorNumeric {
																				Value = 1.0M
																		},
																		Amount = new Amount {
																				Quote = 10.00M,
																				CurrencyId = "PLN"
																		},
																		BaseAmount = new Amount {
																				Quote = 1000.00M,
																				CurrencyId = "PLN"
																		},
																		TaxCategory = new TaxCategoryPl {
																				Id = new ItemIdentification {
																						Id = "S"
																				},
																				Percent = 23.0M,
																				TaxScheme = new TaxSchemePl {
																						Id = new ItemIdentification {
																								Id = "VAT"
																						}
																				}
																}
														}
														},
														TaxTotal = new TaxTotalPl[] {
																new TaxTotalPl {
																		// Tax of the corrected invoice is 12750.00 × 23% =
																		// 2932.50, which matches the single subtotal under
																		// it. This block's monetary total then gives
																		// 12750.00 + 2932.50 = 15682.50 tax-inclusive, and
																		// 15682.50 − 1000.00 prepaid = 14682.50 payable.
																		// Each of these figures is entered as a literal, so
																		// a change to the rate or base must be carried
																		// through all of them. Every Amount names its own
																		// currency, and all of them in this block are PLN.
																		TaxAmount = new Amount {
																				Quote = 2932.50M,
																				CurrencyId = "PLN"
																		},
																		TaxSubtotal = new TaxSubtotalPl[] {
																				new TaxSubtotalPl {
																						// TaxableAmount equals the line total of 12750.00
																						// because this block's charge and allowance totals
																						// are equal, 12.30 each. Being equal, they also
																						// leave TaxExclusiveAmount at the line total.
																						// Changing either total, the line amount or the rate
																						// means updating this base, the tax amount and the
																						// monetary totals together.
																						TaxableAmount = new Amount {
																								Quote = 12750.00M,
																								CurrencyId = "PLN"
																						},
																						TaxAmount = new Amount {
																								Quote = 2932.50M,
																								CurrencyId = "PLN"
																						},
																						TaxCategory = new TaxCategoryPl {
																								Id = new ItemIdentification {
																										Id = "S"
																								},
																								Percent = 23.0M,
																								TaxScheme = new TaxSchemePl {
																										Id = new ItemIdentification {
																												Id = "VAT"
																										}
																								}
																						}
																				}
																		}
																}
														},
														LegalMonetaryTotal = new LegalMonetaryTotalPl {
																LineExtensionAmount = new Amount {
																		Quote = 12750.00M,
																		CurrencyId = "PLN"
																},
																TaxExclusiveAmount = new Amount {
																		Quote = 12750.00M,
																		CurrencyId = "PLN"
																},
																TaxInclusiveAmount = new Amount {
																		Quote = 15682.50M,
																		CurrencyId = "PLN"
																},
																AllowanceTotalAmount = new Amount {
																		Quote = 12.30M,
																		CurrencyId = "PLN"
																},
																ChargeTotalAmount = new Amount {
																		Quote = 12.30M,
																		CurrencyId = "PLN"
																},
																PrepaidAmount = new Amount {
																		Quote = 1000.00M,
																		CurrencyId = "PLN"
																},
																PayableRoundingAmount = new Amount {
																		Quote = 0.00M,
																		CurrencyId = "PLN"
																},
																PayableAmount = new Amount {
																		Quote = 14682.50M,
																		CurrencyId = "PLN"
																}
														},
														InvoiceLine = new InvoiceLinePl [] {
																new InvoiceLinePl{
																		// Shares Id "1" with the credit-note line in the
																		// main body. LineExtensionAmount is quantity times
																		// net price: 10.00 × 1275.00 = 12750.00. The price
																		// is set in Price below, and the line's own
																		// allowance and charge net to zero, so they do not
																		// shift that product.
																		Id = new ItemIdentification{
																				Id = "1"
																		},
																		Note = "Oklejony taśmą (scratch)",
																		InvoicedQuantity = new Quantity {
																				Amount = 10.00M,
																				UnitCode = "C62"
																		},
																		LineExtensionAmount = new Amount {
																				Quote = 12750.00M,
																				CurrencyId = "PLN"
																		},
																		AccountingCost = "Koszty001",
																		AllowanceCharge = new AllowanceChargePl[]{
																				new AllowanceChargePl{
																						// These line-level allowance and charge entries
																						// carry no TaxCategory, unlike the document-level
																						// entries of this block. Each works out to 1000.00 ×
																						// 1.0 / 100 = 10.00. One allowance and one charge of
																						// the same size leave the line amount unchanged, so
																						// altering either one alone would break the 12750.00
																						// line total.
																						ChargeIndicator = false,
																						AllowanceChargeReasonCode = "95",
																						AllowanceChargeReason = "zapłata gotówką",
																						MultiplierFactorNumeric = new MultiplierFactorNumeric {
																								Value = 1.0M
																						},
																						Amount = new Amount {
																								Quote = 10.00M,
																								CurrencyId = "PLN"
																						},
																						BaseAmount = new Amount {
																								Quote = 1000.00M,
																								CurrencyId = "PLN"
																						}
																				},
																				new AllowanceChargePl{
																						ChargeIndicator = true,
																						AllowanceChargeReasonCode = "PC",
																						AllowanceChargeReason = "koszty pakowania",
																						MultiplierFactorNumeric = new MultiplierFactorNumeric {
																								Value = 1.0M
																						},
																						Amount = new Amount {
																								Quote = 10.00M,
																								CurrencyId = "PLN"
																						},
																						BaseAmount = new Amount {
																								Quote = 1000.00M,
																								CurrencyId = "PLN"
																						}
																				},
																		},
																		Item = new ItemPl {
																				Description = "Procesor: Intel Core 2 Duo SU9400 LV (1.4GHz). RAM: 3MB. ekran 1440x900",
																				Name = "Laptop DELL",
																				BuyersItemIdentification = new BuyersItemIdentificationPl {
																						Id = new ItemIdentification {
																								Id = "ID007"
																						}
																				},
																				SellersItemIdentification = new SellersItemIdentificationPl {
																						Id = new ItemIdentification {
																								Id = "SID008"
																						}
																				},
																				StandardItemIdentification = new StandardItemIdentificationPl {
																						Id = new ItemIdentification {
																								Id = "5900070011115",
																								SchemeId = "0088"
																						}
																				},
																				OriginCountry = new CountryPl {
																						IdentificationCode = new IdentificationCode {
																								Code = "PL"
																						}
																				},
																				CommodityClassification = new CommodityClassificationPl[] {
																						new CommodityClassificationPl {
																								// The classification gives a code together with the
																								// list it comes from and that list's version. A
																								// changed code therefore needs its ListID and
																								// ListVersionID checked as well. The credit-note
																								// item in the main body repeats the same three
																								// values.
																								ItemClassificationCode = new ItemClassificationCode {
																										Code = "30213100-6",
																										ListID = "STI",
																										ListVersionID = "v1"
																								}
																						}
																				},
																				ClassifiedTaxCategory = new TaxCategoryPl {
																						Id = new ItemIdentification {
																								Id = "S"
																						},
																						Percent = 23.0M,
																						TaxScheme = new TaxSchemePl {
																								Id = new ItemIdentification {
																										Id = "VAT"
																								}
																						}
																				},
																				AdditionalItemProperty = new AdditionalItemPropertyPl[] {
																						new AdditionalItemPropertyPl {
																								// Item properties are free name and value pairs. In
																								// the Price that follows this item, the net unit
																								// price is the gross base minus the price allowance:
																								// 1500.00 − 225.00 = 1275.00 per BaseQuantity of
																								// 1.00. That is the figure the line total multiplies
																								// by the quantity of 10.00.
																								Name = "Kolor",
																								Value = "czarny"
																						}
																				}
																		},
																		Price = new PricePl {
																				PriceAmount = new Amount {
																						Quote = 1275.00M,
																						CurrencyId = "PLN"
																				},
																				BaseQuantity = new Quantity {
																						Amount = 1.00M,
																						UnitCode = "C62"
																				},
																				AllowanceCharge = new AllowanceChargePl {
																						ChargeIndicator = false,
																						Amount = new Amount {
																								Quote = 225.00M,
																								CurrencyId = "PLN"
																						},
																						BaseAmount = new Amount {
																								Quote = 1500.00M,
																								CurrencyId = "PLN"
																						}
																				}
																		}
																}
														}
												}
										}
										},
										new UBLExtension {
												Name = "Różnice Wartości faktury po uwzględnieniu korekty",
												ExtensionContent = new ExtensionContent {
														InvoiceCorrection = new InvoiceCorrectionData {
																          AllowanceCharge = new AllowanceChargePl[]{
																new AllowanceChargePl{
																		// The differences block lists allowances and charges
																		// with only an indicator, an amount and a tax
																		// category. With no reason code, multiplier or base,
																		// none of these amounts can be derived again from a
																		// percentage, so each has to be stated directly.
																		ChargeIndicator = true,
																		Amount = new Amount {
																				Quote = 20.00M,
																				CurrencyId = "PLN"
																		},
																		TaxCategory = new TaxCategoryPl {
																				Id = new ItemIdentification {
																						Id = "S"
																				},
																				Percent = 23.0M,
																				TaxScheme = new TaxSchemePl {
																						Id = new ItemIdentification {
																								Id = "VAT"
																						}
																				}
																		}
																},
																new AllowanceChargePl{
																		ChargeIndicator = false,
																		Amount = new Amount {
																				Quote = 10.00M,
																				CurrencyId = "PLN"
																		},
																		TaxCategory = new TaxCategoryPl {
																				Id = new ItemIdentification {
																						Id = "S"
																				},
																				Percent = 23.0M,
																				TaxScheme = new TaxSchemePl {
																						Id = new ItemIdentification {
																								Id = "VAT"
																						}
																				}
																}
														}
														},
														TaxTotal = new TaxTotalPl[] {
																new TaxTotalPl {
																		// A zero tax difference at 23% matches a zero
																		// taxable difference below, since 0.00 × 23% = 0.00.
																		// This block's monetary total runs 0.00 line + 0.00
																		// charges − 20.00 allowances = −20.00 tax-exclusive.
																		// Adding 0.00 tax gives −20.00 tax-inclusive, and
																		// subtracting 0.00 prepaid gives −20.00 payable. The
																		// minus sign records a reduction against the
																		// corrected invoice.
																		TaxAmount = new Amount {
																				Quote = 0.00M,
																				CurrencyId = "PLN"
																		},
																		TaxSubtotal = new TaxSubtotalPl[] {
																				new TaxSubtotalPl {
																						// Even with no change in value, the subtotal still
																						// names category S at 23% under VAT. The zero
																						// difference is therefore tied to a specific rate
																						// rather than left without one.
																						TaxableAmount = new Amount {
																								Quote = 0.00M,
																								CurrencyId = "PLN"
																						},
																						TaxAmount = new Amount {
																								Quote = 0.00M,
																								CurrencyId = "PLN"
																						},
																						TaxCategory = new TaxCategoryPl {
																								Id = new ItemIdentification {
																										Id = "S"
																								},
																								Percent = 23.0M,
																								TaxScheme = new TaxSchemePl {
																										Id = new ItemIdentification {
																												Id = "VAT"
																										}
																								}
																						}
																				}
																		}
																}
														},
														LegalMonetaryTotal = new LegalMonetaryTotalPl {
																LineExtensionAmount = new Amount {
																		Quote = 0.00M,
																		CurrencyId = "PLN"
																},
																TaxExclusiveAmount = new Amount {
																		Quote = -20.00M,
																		CurrencyId = "PLN"
																},
																TaxInclusiveAmount = new Amount {
																		Quote = -20.00M,
																		CurrencyId = "PLN"
																},
																AllowanceTotalAmount = new Amount {
																		Quote = 20.00M,
																		CurrencyId = "PLN"
																},
																ChargeTotalAmount = new Amount {
																		Quote = 0.00M,
																		CurrencyId = "PLN"
																},
																PrepaidAmount = new Amount {
																		Quote = 0.00M,
																		CurrencyId = "PLN"
																},
																PayableRoundingAmount = new Amount{
																		Quote = 0.00M,
																		CurrencyId = "PLN"
																},
																PayableAmount = new Amount {
																		Quote = -20.00M,
																		CurrencyId = "PLN"
																}
														}
												}
										}
										}
								},
								CustomizationID = "urn:cen.eu:en16931:2017#compliant#urn:fdc:peppol.eu:2017:poacc:billing:3.0",
								ProfileID = "urn:fdc:peppol.eu:2017:poacc:billing:01:1.0",
								Id = new ItemIdentification {
										Id = "CORR_INVOICE_PeF_3.0"
								},
								IssueDate = new DateTime(2018, 5, 13),
								TaxPointDate = new DateTime(2018, 8, 31),
								InvoiceCorrectionTypeCode = new DocumentTypeCode {
										Code = 381
								},
								Note = "registration court and registration number, initial capital, invested capital",
								DocumentCurrencyCode = "PLN",
								TaxCurrencyCode = "EUR",
								AccountingCost = "koszty 123",
								BuyerReference = "1234",
								InvoicePeriod = new InvoicePeriod {
										StartDate = new DateTime(2018, 8, 1),
										EndDate = new DateTime(2018, 8, 31),
								},
								OrderReference = new OrderReference {
										Id = new ItemIdentification {
												Id = "123"
										},
										SalesOrderId = "D12345"
								},
								BillingReference = new BillingReference {
										InvoiceDocumentReference = new InvoiceDocumentReference {
												Id = new ItemIdentification {
														Id = "123456"
												},
												IssueDate = new DateTime(2018, 6, 4)
										}
								},
								DespatchDocumentReference = new DespatchDocumentReference {
										Id = new ItemIdentification {
												Id = "DD123"
										}
								},
								ReceiptDocumentReference = new ReceiptDocumentReference {
										Id = new ItemIdentification {
												Id = "R1223"
										}
								},
								OriginatorDocumentReference = new OriginatorDocumentReference {
										Id = new ItemIdentification {
												Id = "Or123"
										}
								},
								ContractDocumentReference = new ContractDocumentReference {
										Id = new ItemIdentification {
												Id = "Contract321"
										}
								},
								AdditionalDocumentReference = new AdditionalDocumentReference[] {
										new AdditionalDocumentReference {
												// Four references follow. The first two share Id
												// "1234" and scheme "ZZZ" and differ only in
												// DocumentTypeCode and description. The third points
												// to an external URI. The fourth embeds a file
												// inline as bytes with a MIME code and file name, so
												// its content travels inside the document instead of
												// by link.
												Id = new ItemIdentification {
														Id = "1234",
														SchemeId = "ZZZ"
												},
												DocumentTypeCode = new DocumentTypeCode {
														Code = 270
												},
												DocumentDescription = "receiving advice"
										},
										new AdditionalDocumentReference {
												Id = new ItemIdentification {
														Id = "1234",
														SchemeId = "ZZZ"
												},
												DocumentTypeCode = new DocumentTypeCode {
														Code = 220
												},
												DocumentDescription = "order supplier"
										},
										new AdditionalDocumentReference {
												Id = new ItemIdentification {
														Id = "Doc1",
														SchemeId = "ZZZ"
												},
												DocumentTypeCode = new DocumentTypeCode {
														Code = 130
												},
												DocumentDescription = "Harmonogram dostaw",
												Attachment = new Attachment {
														ExternalReference = new ExternalReference {
																Uri = "http://www.supplier.example/sheet001.html"
														}
												}
										},
										new AdditionalDocumentReference {
												Id = new ItemIdentification {
														Id = "Doc2",
														SchemeId = "ZZZ"
												},
												DocumentTypeCode = new DocumentTypeCode {
														Code = 167
												},
												DocumentDescription = "order supplier",
												Attachment = new Attachment {
														EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObject {
																MimeCode = "application/pdf",
																FileName = "zamówienie.pdf",
																File = new Byte[] {
																		0x01, 0x02, 0x03
																}
														}
												}
										}
								},
								AccountingSupplierParty = new AccountingSupplierParty {
										Party = new Party {
												EndpointId = new ItemIdentification {
														Id = "1234567890123",
														SchemeId = "0088"
												},
												PartyIdentification = new PartyIdentification {
														Id = new ItemIdentification {
																Id = "Supp123"
														}
												},
												PartyName = new PartyName {
														Name = "Nazwa sprzedawcy"
												},
												PostalAddress = new Address {
														StreetName = "Nazwa ulicy",
														AdditionalStreetName = "123/1",
														CityName = "Nazwa miejscowości",
														PostalZone = "54321",
														CountrySubentity = "Region",
														AddressLine = new AddressLine{
																Line = "Blok B"
														},
														Country = new Country {
																IdentificationCode = new IdentificationCode {
																		Code = "PL"
																}
														}
												},
												PartyTaxScheme = new PartyTaxScheme {
														CompanyId = "PL1234567890",
														TaxScheme = new TaxScheme {
																Id = new ItemIdentification {
																		Id = "VAT"
																}
														}
												},
												PartyLegalEntity = new PartyLegalEntity {
														RegistrationName = "Nazwa firmy",
														CompanyID = "5402697509",
														CompanyLegalForm = "Tekst"
												},
												Contact = new Contact {
														Name = "Imię Nazwisko",
														Telephone = "600100200",
														ElectronicMail = "kontakt@supplier.example"
												}
										}
								},
								AccountingCustomerParty = new AccountingCustomerParty {
										Party = new Party {
												EndpointId = new ItemIdentification {
														Id = "1234567890123",
														SchemeId = "0088"
												},
												PartyIdentification = new PartyIdentification {
														Id = new ItemIdentification {
																Id = "Client123"
														}
												},
												PartyName = new PartyName {
														Name = "Nazwa nabywcy"
												},
												PostalAddress = new Address {
														StreetName = "Nazwa ulicy",
														AdditionalStreetName = "123/1",
														CityName = "Nazwa miejscowości",
														PostalZone = "54321",
														CountrySubentity = "Region",
														AddressLine = new AddressLine{
																Line = "A"
														},
														Country = new Country {
																IdentificationCode = new IdentificationCode {
																		Code = "PL",
																		ListID = "ISO3166-1:Alpha2"
																}
														}
												},
												PartyTaxScheme = new PartyTaxScheme {
														CompanyId = "PL1234567890",
														TaxScheme = new TaxScheme {
																Id = new ItemIdentification {
																		Id = "VAT"
																}
														}
												},
												PartyLegalEntity = new PartyLegalEntity {
														RegistrationName = "Nazwa firmy",
														CompanyID = "5402697509",
												},
												Contact = new Contact {
														Name = "Imię Nazwisko",
														Telephone = "600100200",
														ElectronicMail = "kontakt@supplier.example"
												}
										}
								},
								PayeeParty = new PayeeParty {
										PartyIdentification = new PartyIdentification {
												Id = new ItemIdentification {
														Id = "098740918237"
												}
										},
										PartyName = new PartyName {
												Name = "Nazwa"
										},
										PartyLegalEntity = new PartyLegalEntity {
												CompanyID = "6411982340"
										}
								},
								TaxRepresentativeParty = new TaxRepresentativeParty {
										PartyName = new PartyName {
												Name = "Nazwa"
										},
										PostalAddress = new Address {
												StreetName = "Nazwa ulicy",
												AdditionalStreetName = "123/1",
												CityName = "Nazwa miejscowości",
												PostalZone = "54321",
												CountrySubentity = "Region",
												AddressLine = new AddressLine{
														Line = "Piętro C"
												},
												Country = new Country {
														IdentificationCode = new IdentificationCode {
																Code = "PL"
														}
												}
										},
										PartyTaxScheme = new PartyTaxScheme {
												CompanyId = "PL7770020410",
												TaxScheme = new TaxScheme {
														Id = new ItemIdentification {
																Id = "VAT"
														}
												}
										}
								},
								Delivery = new Delivery {
										ActualDeliveryDate = new DateTime(2018, 5, 31),
										DeliveryLocation = new DeliveryLocation {
												Id = new ItemIdentification {
														Id = "5790000436118"
												},
												Address = new Address {
														StreetName = "Nazwa ulicy",
														AdditionalStreetName = "123/1",
														CityName = "Nazwa miejscowości",
														PostalZone = "54321",
														CountrySubentity = "Region",
														AddressLine = new AddressLine{
																Line = "Parter"
														},
														Country = new Country {
																IdentificationCode = new IdentificationCode {
																		Code = "PL"
																}
														}
												}
										},
										DeliveryParty = new DeliveryParty {
												PartyName = new PartyName {
														Name = "Nazwa"
												}
										}
								},
								PaymentMeans = new PaymentMeans {
										PaymentMeansCode = new PaymentMeansCode {
												Id = "31",
												Name = "Tekst opisowy"
										},
										PaymentDueDate = new DateTime(2018, 11, 30),
										PaymentID = "Payref1",
										CardAccount = new CardAccount {
												PrimaryAccountNumberID = "123455",
												NetworkID = "VISA",
												HolderName = "Imię Nazwisko"
										},
										PayeeFinancialAccount = new PayeeFinancialAccount {
												Id = new ItemIdentification {
														Id = "PL12123412341234121212121212"
												},
												Name = "Konto dla płatnosci",
												FinancialInstitutionBranch = new FinancialInstitutionBranch {
														Id = new ItemIdentification {
																Id = "ABCD"
														}
												}
										},
										PaymentMandate = new PaymentMandate {
												Id = new ItemIdentification {
														Id = "M01"
												},
												PayerFinancialAccount = new PayerFinancialAccount {
														Id = new ItemIdentification {
																Id = "PL12123412341234121212121212"
														}
												}

										}
								},
								PaymentTerms = new PaymentTerms {
										Note = "2 % upustu przy płatności do 2 dni"
								},
								AllowanceCharge = new AllowanceCharge[] {
										new AllowanceCharge {
												// From here on the main body uses the types without
												// the Pl suffix. Amounts again follow BaseAmount ×
												// factor / 100: 1000.00 × 3.0 / 100 = 30.00 for this
												// charge, and 1000.00 × 1.0 / 100 = 10.00 for the
												// allowance below. These feed the monetary totals as
												// ChargeTotalAmount 30.00 and AllowanceTotalAmount
												// 10.00. TaxExclusiveAmount follows as 12750.00 +
												// 30.00 − 10.00 = 12770.00.
												ChargeIndicator = true,
												AllowanceChargeReasonCode = "PC",
												AllowanceChargeReason = "Koszty pakowania",
												MultiplierFactorNumeric = new MultiplierFactorNumeric {
														Value = 3.0M
												},
												Amount = new Amount {
														Quote = 30.00M,
														CurrencyId = "PLN"
												},
												BaseAmount = new Amount {
														Quote = 1000.00M,
														CurrencyId = "PLN"
												},
												TaxCategory = new TaxCategory {
														Id = new ItemIdentification {
																Id = "S"
														},
														Percent = 23.0M,
														TaxScheme = new TaxScheme {
																Id = new ItemIdentification {
																		Id = "VAT"
																}
														}
												}
										},
										new AllowanceCharge {
												ChargeIndicator = false,
												AllowanceChargeReasonCode = "66",
												AllowanceChargeReason = "Zapłata gotówką",
												MultiplierFactorNumeric = new MultiplierFactorNumeric {
														Value = 1.0M
												},
												Amount = new Amount {
														Quote = 10.00M,
														CurrencyId = "PLN"
												},
												BaseAmount = new Amount {
														Quote = 1000.00M,
														CurrencyId = "PLN"
												},
												TaxCategory = new TaxCategory {
														Id = new ItemIdentification {
																Id = "S"
														},
														Percent = 23.0M,
														TaxScheme = new TaxScheme {
																Id = new ItemIdentification {
																		Id = "VAT"
																}
														}
												}
										}
								},
								TaxTotal = new TaxTotal[] {
										new TaxTotal {
												// 12750.00 × 0.23 = 2932.50. The second TaxTotal
												// restates the tax in EUR, the TaxCurrencyCode, and
												// has no subtotals. The EUR value has to be supplied
												// alongside, because nothing here derives it from
												// the PLN amount. The monetary total below follows
												// on from this: 12770.00 + 2932.50 = 15702.50, and
												// 15702.50 − 1000.00 prepaid = 14702.50 payable.
												TaxAmount = new Amount {
														Quote = 2932.5M,
														CurrencyId = "PLN"
												},
												TaxSubtotal = new TaxSubtotal[] {
														new TaxSubtotal {
																// This base and tax repeat the corrected invoice's
																// subtotal, 12750.00 and 2932.50 at 23%. That agrees
																// with the 0.00 tax difference stated in the
																// differences extension, so a change here would need
																// that extension changed as well.
																TaxableAmount = new Amount {
																		Quote = 12750.00M,
																		CurrencyId = "PLN"
																},
																TaxAmount = new Amount {
																		Quote = 2932.50M,
																		CurrencyId = "PLN"
																},
																TaxCategory = new TaxCategory {
																		Id = new ItemIdentification {
																				Id = "S"
																		},
																		Percent = 23.0M,
																		TaxScheme = new TaxScheme {
																				Id = new ItemIdentification {
																						Id = "VAT"
																				}
																		}
																}
														}
												}
										},
										new TaxTotal {
												TaxAmount = new Amount {
														Quote = 12613.84M,
														CurrencyId = "EUR"
												}
										}
								},
								LegalMonetaryTotal = new LegalMonetaryTotal {
										LineExtensionAmount = new Amount {
												Quote = 12750.00M,
												CurrencyId = "PLN"
										},
										TaxExclusiveAmount = new Amount {
												Quote = 12770.00M,
												CurrencyId = "PLN"
										},
										TaxInclusiveAmount = new Amount {
												Quote = 15702.5M,
												CurrencyId = "PLN"
										},
										AllowanceTotalAmount = new Amount {
												Quote = 10.00M,
												CurrencyId = "PLN"
										},
										ChargeTotalAmount = new Amount {
												Quote = 30.00M,
												CurrencyId = "PLN"
										},
										PrepaidAmount = new Amount {
												Quote = 1000.00M,
												CurrencyId = "PLN"
										},
										PayableRoundingAmount = new Amount {
												Quote = 0.00M,
												CurrencyId = "PLN"
										},
										PayableAmount = new Amount {
												Quote = 14702.50M,
												CurrencyId = "PLN"
										}
								},
								CreditNoteLine = new InvoiceLine[] {
										new InvoiceLine{
												// The InvoiceLine type is reused for the credit-note
												// line. It uses CreditedQuantity, here −1.00,
												// instead of the InvoicedQuantity used in the
												// corrected line. It has its own InvoicePeriod,
												// separate from the header's. It points to order
												// line "1" through OrderLineReference and to a
												// further document through DocumentReference, which
												// has its own type code.
												Id = new ItemIdentification{
														Id = "1"
												},
												Note = "treść uwagi",
												CreditedQuantity = new Quantity {
														Amount = -1.00M,
														UnitCode = "C62"
												},
												LineExtensionAmount = new Amount {
														Quote = 12750.00M,
														CurrencyId = "PLN"
												},
												AccountingCost = "12345",
												InvoicePeriod = new InvoicePeriod {
														StartDate = new DateTime(2018, 2, 1),
														EndDate = new DateTime(2018, 2, 28)
												},
												OrderLineReference = new OrderLineReference {
														LineID = "1"
												},
												DocumentReference = new DocumentReference {
														Id = new ItemIdentification {
																Id = "AVV",
																SchemeId = "ZZZ"
														},
														DocumentTypeCode = new DocumentTypeCode {
																Code = 130
														}
												},
												AllowanceCharge = new AllowanceCharge[] {
														new AllowanceCharge {
																// Each entry here is 1000.00 × 1.0 / 100 = 10.00,
																// one charge and one allowance, so they cancel and
																// LineExtensionAmount stays at 12750.00. Unlike the
																// line entries in the corrected data, these name
																// their tax category.
																ChargeIndicator = true,
																AllowanceChargeReasonCode = "PC",
																AllowanceChargeReason = "Koszty pakowania",
																MultiplierFactorNumeric = new MultiplierFactorNumeric {
																		Value = 1.0M
																},
																Amount = new Amount {
																		Quote = 10.00M,
																		CurrencyId = "PLN"
																},
																BaseAmount = new Amount {
																		Quote = 1000.00M,
																		CurrencyId = "PLN"
																},
																TaxCategory = new TaxCategory {
																		Id = new ItemIdentification {
																				Id = "S"
																		},
																		Percent = 23.0M,
																		TaxScheme = new TaxScheme {
																				Id = new ItemIdentification {
																						Id = "VAT"
																				}
																		}
																}
														},
														new AllowanceCharge {
																ChargeIndicator = false,
																AllowanceChargeReasonCode = "66",
																AllowanceChargeReason = "Zapłata gotówką",
																MultiplierFactorNumeric = new MultiplierFactorNumeric {
																		Value = 1.0M
																},
																Amount = new Amount {
																		Quote = 10.00M,
																		CurrencyId = "PLN"
																},
																BaseAmount = new Amount {
																		Quote = 1000.00M,
																		CurrencyId = "PLN"
																},
																TaxCategory = new TaxCategory {
																		Id = new ItemIdentification {
																				Id = "S"
																		},
																		Percent = 23.0M,
																		TaxScheme = new TaxScheme {
																				Id = new ItemIdentification {
																						Id = "VAT"
																				}
																		}
																}
														}
												},
												Item = new Item {
														Description = "Procesor: Intel Core 2 Duo SU9400 LV (1.4GHz). RAM: 3MB. ekran 1440x900",
														Name = "Laptop DELL",
														BuyersItemIdentification = new BuyersItemIdentification {
																Id = new ItemIdentification {
																		Id = "ID007"
																}
														},
														SellersItemIdentification = new SellersItemIdentification {
																Id = new ItemIdentification {
																		Id = "SID008"
																}
														},
														StandardItemIdentification = new StandardItemIdentification {
																Id = new ItemIdentification {
																		Id = "5900070011115",
																		SchemeId = "0160"
																}
														},
														OriginCountry = new Country {
																IdentificationCode = new IdentificationCode {
																		Code = "PL"
																}
														},
														CommodityClassification = new CommodityClassification[] {
																new CommodityClassification {
																		// Uses the same code, list and list version as the
																		// item in the corrected-invoice data.
																		ItemClassificationCode = new ItemClassificationCode {
																				Code = "30213100-6",
																				ListID = "STI",
																				ListVersionID = "v1"
																		}
																}
														},
														ClassifiedTaxCategory = new TaxCategory {
																Id = new ItemIdentification {
																		Id = "S"
																},
																Percent = 23.0M,
																TaxScheme = new TaxScheme {
																		Id = new ItemIdentification {
																				Id = "VAT"
																		}
																}
														},
														AdditionalItemProperty = new AdditionalItemProperty[] {
																new AdditionalItemProperty {
																		// In the Price that follows this item, the net price
																		// is the gross base less the price allowance:
																		// 15000.00 − 2250.00 = 12750.00 per BaseQuantity of
																		// 1.00. Each of these figures is ten times its
																		// counterpart in the corrected line's price
																		// (1500.00, 225.00 and 1275.00).
																		Name = "Kolor",
																		Value = "czarny"
																}
														}
												},
												Price = new Price {
														PriceAmount = new Amount {
																Quote = 12750.00M,
																CurrencyId = "PLN"
														},
														BaseQuantity = new Quantity {
																Amount = 1.00M,
																UnitCode = "C62"
														},
														AllowanceCharge = new AllowanceCharge {
																ChargeIndicator = false,
																Amount = new Amount {
																		Quote = 2250.00M,
																		CurrencyId = "PLN"
																},
																BaseAmount = new Amount {
																		Quote = 15000.00M,
																		CurrencyId = "PLN"
																}
														}
												}
										}
								}
						};
						/*---------------CORRINVOICE-------------------END*/
				}
		}
}
