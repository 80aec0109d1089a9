/*
 * Stores parties and item sub-records from an e-invoice model in efaktura tables, using the SQL
 * command helpers of AlgorBase. The party methods look for an existing accountingparty row first.
 * They insert a new row only when none is found, taking its id from the table's sequence, and
 * return the id in both cases. The item methods insert one row per array element into
 * iteminstance, hazardousItem or additionalItemProperty, and link each row to its parent through a
 * column the caller names, which CheckColumnName validates first. Each statement is built the same
 * way: SqlSetCommand, then its parameters, then SqlOpenQuery with ReadSelect for selects or
 * SqlOpenDml for inserts.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QualaTro.Algor.EFaktura;
using System.Xml.Serialization;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// Static and mutable, so a value assigned here is seen by every caller in the process
        /// until it is changed.
        /// </summary>
        public static string nip_pef = "";

        public static string regon_pef = "";

        public static string login_pef = "";

        public static string haslo_pef = "";

        public static bool b_platform = false;
        /// <summary>
        /// Returns the accountingparty id for the party, or null when the party is null or has
        /// neither an endpoint nor a name. An existing row is matched by endpoint id and scheme, or
        /// by name as a fallback. Otherwise a row is inserted, and some of the party's fields are
        /// changed first.
        /// </summary>
        public static long? PartyToSql2( this  AlgorBase algor, QualaTro.Algor.EFaktura.Party party)
        {
         
           
            if (party == null)
            {
                return null;
            }

            // Only a party with both EndpointId and PartyName null is rejected here. A party whose
            // endpoint lacks an Id or SchemeId still goes on to the name lookup below.
            if (party.EndpointId == null && party.PartyName == null)
            {
             return null;   
            }

            string sql1 = @" select id 
                                              from efaktura.accountingparty   
                                              where endpointid_id=:endpointid_id 
                                                    and endpointid_schemeid=:endpointid_schemeid
                                            ";
            string sql1b = @" select id 
                                              from efaktura.accountingparty   
                                              where partyname_name=:partyname_name                                                     
                                            ";

            string sql2 = @" insert into efaktura.accountingparty  
                                                   (  id, endpointid_id, endpointid_schemeid, partyidentification_id, partyname_name, 
                                                      partytaxscheme_companyid, partytaxscheme_taxscheme_id, 
                                                      partylegalentity_registrationname, partylegalentity_companyid, partylegalentity_companylegalform ) 
                                          values   ( :id, :endpointid_id, :endpointid_schemeid, :partyidentification_id, :partyname_name, 
                                                     :partytaxscheme_companyid, :partytaxscheme_taxscheme_id, 
                                                     :partylegalentity_registrationname, :partylegalentity_companyid, :partylegalentity_companylegalform )";

            // The endpoint lookup needs both Id and SchemeId, because the query compares both
            // columns. In every other case the party is matched by PartyName.Name, which is passed
            // as null when PartyName is missing.
            if (party.EndpointId != null && party.EndpointId.Id != null && party.EndpointId.SchemeId != null)
            {
                algor.SqlSetCommand(sql1);
                algor.SqlAddParameter("endpointid_id", party.EndpointId.Id);
                algor.SqlAddParameter("endpointid_schemeid", party.EndpointId.SchemeId);
            }
            else
            {
                algor.SqlSetCommand(sql1b);
                algor.SqlAddParameter("partyname_name", party.PartyName != null ? party.PartyName.Name : null);
            }

            algor.SqlOpenQuery();

            long id;
            var row = algor.ReadSelect();
            // IsSelect is checked after ReadSelect to see whether a row came back. Only the first
            // returned row is used, so duplicate matches are not detected.
            if (algor.IsSelect)
            {
                id = long.Parse(row[0].ToString());
            }
            else
            {
                // The id is taken from the sequence before the insert, so it can be written
                // explicitly and returned without reading the new row back.
                algor.SqlSetCommand("select nextval('efaktura.accountingparty_id_seq'::regclass) ");
                algor.SqlOpenQuery();

                row = algor.ReadSelect();
                id = long.Parse(row[0].ToString());

                string lpi = null;

                // partyidentification_id uses PartyIdentification.Id.Id when present, then
                // EndpointId.Id, and otherwise stays null.
                if (party.PartyIdentification != null && party.PartyIdentification.Id != null)
                {
                    lpi = party.PartyIdentification.Id.Id;
                }
                else if(party.EndpointId != null)
                {
                    lpi = party.EndpointId.Id;
                }

                // These two steps change the caller's party object and must stay in this order.
                // For example, with tax CompanyId "A", endpoint Id "B" and no legal CompanyID, the
                // legal entity first gets "A", then the tax scheme gets "B". Swapping the steps
                // would put "B" in both.
                if (party.PartyLegalEntity !=null && party.PartyLegalEntity.CompanyID == null && party.PartyTaxScheme != null) 
                {
                    party.PartyLegalEntity.CompanyID = party.PartyTaxScheme.CompanyId;
                }
                
                // This overwrites the tax scheme CompanyId whenever an endpoint exists, even if
                // EndpointId.Id is null.
                if (party.EndpointId != null && party.PartyTaxScheme != null)
                {
                    party.PartyTaxScheme.CompanyId = party.EndpointId.Id;
                }

                    algor.SqlSetCommand(sql2);
                    algor.SqlAddParameterT<long>("id", id);

                    if (party.EndpointId != null)
                    {

                        algor.SqlAddParameterT<string>("endpointid_id", party.EndpointId.Id);
                        algor.SqlAddParameterT<string>("endpointid_schemeid", party.EndpointId.SchemeId);
                    }
                    else
                    {
                        algor.SqlAddParameterT<long>("endpointid_id", null);
                        algor.SqlAddParameterT<string>("endpointid_schemeid", null);
                    }

                    algor.SqlAddParameterT<string>("partyidentification_id", lpi);

                    if (party.PartyName != null)
                    {
                        algor.SqlAddParameterT<string>("partyname_name", party.PartyName.Name);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("partyname_name", null);
                    }

                    if (party.PartyTaxScheme != null)
                    {
                        algor.SqlAddParameterT<string>("partytaxscheme_companyid", party.PartyTaxScheme.CompanyId);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("partytaxscheme_companyid", null);
                    }

                    if (party.PartyTaxScheme != null && party.PartyTaxScheme.TaxScheme != null && party.PartyTaxScheme.TaxScheme.Id != null)
                    {
                        algor.SqlAddParameterT<string>("partytaxscheme_taxscheme_id", party.PartyTaxScheme.TaxScheme.Id.Id);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("partytaxscheme_taxscheme_id", null);
                    }

                    if (party.PartyLegalEntity != null)
                    {
                        algor.SqlAddParameterT<string>("partylegalentity_registrationname", party.PartyLegalEntity.RegistrationName);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("partylegalentity_registrationname", null);
                    }

                    if (party.PartyLegalEntity != null)
                    {
                        algor.SqlAddParameterT<string>("partylegalentity_companyid", party.PartyLegalEntity.CompanyID);
                        algor.SqlAddParameterT<string>("partylegalentity_companylegalform", party.PartyLegalEntity.CompanyLegalForm);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("partylegalentity_companyid", null);
                        algor.SqlAddParameterT<string>("partylegalentity_companylegalform", null);
                    }

                    // Runs the insert. This happens only in the not-found branch, so a party
                    // already stored keeps its old column values.
                    algor.SqlOpenDml();
                }

                // The same id is returned whether the row was found or just inserted.
                return id;
        }


        /// <summary>
        /// Looks up a tax representative by its tax scheme CompanyId only, and inserts name,
        /// CompanyId and tax scheme id when no row matches. It returns null unless a party with a
        /// non-null PartyName.Name is given.
        /// </summary>
        public static long? TaxRepresentativePartyToSql2(this AlgorBase algor, QualaTro.Algor.EFaktura.TaxRepresentativeParty taxRepresentativeParty)
        {


            if (taxRepresentativeParty == null || taxRepresentativeParty.PartyName==null || taxRepresentativeParty.PartyName.Name==null )
            {
                return null;
            }


            string sql1 = @" select id 
                                              from efaktura.accountingparty   
                                             /* where partyname_name=:partyname_name*/
                                            where partytaxscheme_companyid=:partytaxscheme_companyid 

                                            ";

            string sql2 = @" insert into efaktura.accountingparty  
                                                   (  id,  partyname_name,  partytaxscheme_companyid,  partytaxscheme_taxscheme_id )   
                                          values   ( :id, :partyname_name, :partytaxscheme_companyid, :partytaxscheme_taxscheme_id )";

          
                algor.SqlSetCommand(sql1);

                // When PartyTaxScheme is missing, the lookup is run with a null company id
                // parameter.
                algor.SqlAddParameterT<string>("partytaxscheme_companyid", taxRepresentativeParty.PartyTaxScheme != null ? taxRepresentativeParty.PartyTaxScheme.CompanyId : null);

                algor.SqlOpenQuery();

                long id;
                var row = algor.ReadSelect();
                if (algor.IsSelect)
                {
                    id = long.Parse(row[0].ToString());
                }
                else
                {
                    algor.SqlSetCommand("select nextval('efaktura.accountingparty_id_seq'::regclass) ");
                    algor.SqlOpenQuery();

                    row = algor.ReadSelect();
                    id = long.Parse(row[0].ToString());
                    // The insert reuses the sequence value read just above, as in PartyToSql2, so
                    // the returned id is the new row's key.
                    algor.SqlSetCommand(sql2);
                    algor.SqlAddParameterT<long>("id", id);


                if (taxRepresentativeParty.PartyName != null)
                {
                    algor.SqlAddParameterT<string>("partyname_name", taxRepresentativeParty.PartyName.Name);
                }
                else
                {
                    algor.SqlAddParameterT<string>("partyname_name", null);
                }

                if (taxRepresentativeParty.PartyTaxScheme != null)
                {
                    algor.SqlAddParameterT<string>("partytaxscheme_companyid", taxRepresentativeParty.PartyTaxScheme.CompanyId);
                }
                else
                {
                    algor.SqlAddParameterT<string>("partytaxscheme_companyid", null);
                }

                if (taxRepresentativeParty.PartyTaxScheme != null && taxRepresentativeParty.PartyTaxScheme.TaxScheme != null && taxRepresentativeParty.PartyTaxScheme.TaxScheme.Id!=null)
                {
                    algor.SqlAddParameterT<string>("partytaxscheme_taxscheme_id", taxRepresentativeParty.PartyTaxScheme.TaxScheme.Id.Id);
                }
                else
                {
                    algor.SqlAddParameterT<string>("partytaxscheme_taxscheme_id", null);
                }

                algor.SqlOpenDml();
                }
          

            return id;
        }

     


        /// <summary>
        /// Inserts one iteminstance row per element. master names the foreign key column to fill,
        /// and id_master is its value. A null array writes nothing, and an empty one runs no
        /// statements.
        /// </summary>
        public static void ItemInstanceToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.ItemInstance[] itemInstance, string master, long id_master)
        {

            if (itemInstance != null)
            {
                CheckColumnName(master);

                // master is spliced into the text as a column name because a bind parameter can
                // only carry values, not identifiers, which is why CheckColumnName runs first.
                // Each row's own id comes from nextval inside the insert.
                string sql = @" 
                       insert into efaktura.iteminstance( id, " + master + @", ManufactureDate, BestBeforeDate,SerialID , lotIdentification_LotNumberID, lotIdentification_ExpiryDate)   
                              values ( nextval('efaktura.iteminstance_id_seq'::regclass), :id_master, :ManufactureDate, :BestBeforeDate , :SerialID, :lotIdentification_LotNumberID, :lotIdentification_ExpiryDate); ";


                for (int i = 0, l = itemInstance.Length; i < l; i++)
                {

                    // The command is set again for each element before that element's parameters
                    // are added, then executed by SqlOpenDml.
                    algor.SqlSetCommand(sql);
                    algor.SqlAddParameter("id_master", id_master);
                    algor.SqlAddParameterT<DateTime>("ManufactureDate", itemInstance[i].ManufactureDate);
                    algor.SqlAddParameterT<DateTime>("BestBeforeDate", itemInstance[i].BestBeforeDate);
                    algor.SqlAddParameterT<string>("SerialID", itemInstance[i].SerialID);
                    // The cast to object gives both branches of the conditional a common type, so
                    // a null can be passed when LotIdentification is absent.
                    algor.SqlAddParameterT<string>("lotIdentification_LotNumberID", itemInstance[i].LotIdentification != null ? (object)itemInstance[i].LotIdentification.LotNumberID : null);
                    algor.SqlAddParameterT<DateTime>("lotIdentification_ExpiryDate", itemInstance[i].LotIdentification != null ? (object)itemInstance[i].LotIdentification.ExpiryDate : null);

                    algor.SqlOpenDml();



                }
            }

        }


        /// <summary>
        /// Inserts one hazardousItem row per element, with UNDGCode and HazardClassID, linked to
        /// the parent through the column named by master. A null array is ignored.
        /// </summary>
        public static void HazardousItemToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.HazardousItem[] hazardousItem, string master, long id_master)
        {

            if (hazardousItem != null)
            {
                CheckColumnName(master);

                string sql = @" 
                       insert into efaktura.hazardousItem( id, " + master + @", UNDGCode, HazardClassID )   
                              values ( nextval('efaktura.hazardousItem_id_seq'::regclass), :id_master, :UNDGCode, :HazardClassID ); ";


                // Every row gets the same id_master, so all elements attach to one parent.
                for (int i = 0, l = hazardousItem.Length; i < l; i++)
                {

                    algor.SqlSetCommand(sql);
                    algor.SqlAddParameter("id_master", id_master);
                    algor.SqlAddParameterT<string>("UNDGCode", hazardousItem[i].UNDGCode);
                    algor.SqlAddParameterT<string>("HazardClassID", hazardousItem[i].HazardClassID);


                    algor.SqlOpenDml();



                }
            }

        }


        /// <summary>
        /// Inserts each name and value pair into additionalItemProperty under the parent column
        /// named by master, with the same null-array and per-row command handling as the methods
        /// above.
        /// </summary>
        public static void AdditionalItemPropertyToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.AdditionalItemProperty[] additionalItemProperty, string master, long id_master)
        {

            if (additionalItemProperty != null)
            {
                CheckColumnName(master);

                string sql = @" 
                       insert into efaktura.additionalItemProperty( id, " + master + @", _name, _value )   
                              values ( nextval('efaktura.additionalItemProperty_id_seq'::regclass), :id_master, :_name, :_value ); ";


                for (int i = 0, l = additionalItemProperty.Length; i < l; i++)
                {

                    algor.SqlSetCommand(sql);
                    algor.SqlAddParameter("id_master", id_master);
                    algor.SqlAddParameterT<string>("_name", additionalItemProperty[i].Name);
                    algor.SqlAddParameterT<string>("_value", additionalItemProperty[i].Value);

                    algor.SqlOpenDml();



                }
            }

        }


        /// <summary>
        /// Accepts names made of letters, digits and underscores that do not start with a digit.
        /// For example, "id_line" passes, while "1col" or "a;b" throws ArgumentException. A null or
        /// empty name skips the check entirely.
        /// </summary>
        private static void CheckColumnName(string master)
        {
            if (!string.IsNullOrEmpty(master) && !Regex.IsMatch(master, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                throw new ArgumentException("Invalid column name.", "master");
            }
        }

    }
}
