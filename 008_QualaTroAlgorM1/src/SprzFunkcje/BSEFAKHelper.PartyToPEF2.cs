/*
 * Loads one row from efaktura.accountingparty by id and maps it into a Party object graph, as an
 * extension on AlgorBase. The command is set, the parameter bound and the query opened in slot 0
 * before the row is read. Each sub-object is built only when its leading column, passed through E,
 * is non-null; otherwise that part stays null.
 */
using QualaTro.Algor.EFaktura;
namespace QualaTro.Algor.M1.SprzFunkcje
{
  public static partial class BSEFAKHelper
  {
    public static Party PartyToPEF2(this AlgorBase algor, long id_party)
    {
      Party party1 = (Party) null;
      // A zero or negative id skips the query entirely, and the method returns null.
      if (id_party > 0L)
      {
        // The select order fixes the numArray indices used below. Column 0 (id) is read but never
        // used. Coalesce turns SQL NULL into an empty string for columns 2, 3, 4, 6 and 9, while
        // columns 1, 5, 7 and 8 come back as stored.
        algor.SqlSetCommand(" Select id, endpointid_id, coalesce(endpointid_schemeid,''), coalesce(partyidentification_id,''), coalesce(partyname_name,''), \n                                         partytaxscheme_companyid, coalesce(partytaxscheme_taxscheme_id,''), \n                                         partylegalentity_registrationname, partylegalentity_companyid, coalesce(partylegalentity_companylegalform,'') \n                                  from efaktura.accountingparty \n                                  where id=:id", 0);
        algor.SqlAddParameter<long>("id", id_party);
        algor.SqlOpenQuery(0, (string) null);
        dynamic[] numArray = algor.ReadSelect(0);
        // IsSelect is checked after ReadSelect; when no row matched, party1 stays null.
        if (algor.IsSelect)
        {
          ItemIdentification itemIdentification1 = (ItemIdentification) null;
          if (E(numArray[1]) != null)
          {
            itemIdentification1 = new ItemIdentification()
            {
              Id = E(numArray[1]),
              SchemeId = E(numArray[2])
            };
          }
          PartyIdentification partyIdentification1 = (PartyIdentification) null;
          if (E(numArray[3]) != null)
          {
            partyIdentification1 = new PartyIdentification()
            {
              Id = new ItemIdentification()
              {
                Id = E(numArray[3])
              }
            };
          }
          PartyName partyName1 = (PartyName) null;
          if (E(numArray[4]) != null)
          {
            partyName1 = new PartyName()
            {
              Name = E(numArray[4])
            };
          }
          PartyTaxScheme partyTaxScheme1 = (PartyTaxScheme) null;
          // Column 5 gates the whole PartyTaxScheme, and column 6 gates only the inner TaxScheme.
          // So a company id without a tax scheme id gives TaxScheme = null.
          if (E(numArray[5]) != null)
          {
            TaxScheme taxScheme = (TaxScheme) null;
            if (E(numArray[6]) != null)
            {
              taxScheme = new TaxScheme()
              {
                Id = new ItemIdentification()
                {
                  Id = E(numArray[6])
                }
              };
            }
            partyTaxScheme1 = new PartyTaxScheme()
            {
              CompanyId = E(numArray[5]),
              TaxScheme = taxScheme
            };
          }
          PartyLegalEntity partyLegalEntity1 = (PartyLegalEntity) null;
          // Only column 7 decides whether a legal entity exists; columns 8 and 9 are copied
          // whatever E returns for them.
          if (E(numArray[7]) != null)
          {
            partyLegalEntity1 = new PartyLegalEntity()
            {
              RegistrationName = E(numArray[7]),
              CompanyID = E(numArray[8]),
              CompanyLegalForm = E(numArray[9])
            };
          }
          // A Party is created whenever a row was read, even if all five of its parts are null.
          party1 = new Party()
          {
            EndpointId = itemIdentification1,
            PartyIdentification = partyIdentification1,
            PartyName = partyName1,
            PartyTaxScheme = partyTaxScheme1,
            PartyLegalEntity = partyLegalEntity1
          };
        }
      }
      return party1;
    }
  }
}
