/*
 * Stores e-invoice delivery, contact and address data in the efaktura schema using the command
 * helpers on AlgorBase. DeliveryToSql2 first resolves an address row through AddressToSql2. It
 * then draws a new id from a sequence and inserts the delivery row, linked to a master column
 * chosen by the caller. ContactToSql2 and AddressToSql2 find or insert: they look for a row of the
 * same accounting party whose text fields match, and only when none is found do they take the next
 * sequence value and insert. Each step sets a command, adds that command's parameters and then
 * opens it, so the calls must run one after another in that order on the same algor object.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
    using QualaTro.Algor.EFaktura;
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;

    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// Returns the id of the inserted delivery row, or 0 when delivery is null and nothing is
        /// written. The master argument names the foreign-key column and id_master supplies its
        /// value.
        /// </summary>
        public static long DeliveryToSql2(this AlgorBase algor, Delivery delivery, long? id_party, string master, long id_master)
        {
            long next_id =0;
            if (delivery != null)
            {
                // master is spliced into the column list as text rather than bound as a parameter,
                // so it must be a plain identifier. For example, "id_invoice" passes while "id;x"
                // throws before any SQL runs.
                if (!string.IsNullOrEmpty(master) && !Regex.IsMatch(master, "^[A-Za-z_][A-Za-z0-9_]*$"))
                {
                    throw new ArgumentException("Invalid column name.", "master");
                }
                string cmdtext = "  insert into efaktura.delivery \n                                          (  id," + master + @", actualdeliverydate,  deliverylocation_id,  id_address,  deliveryparty_partyname_name ) 
                                   values ( :id, :id_master,    :actualdeliverydate, :deliverylocation_id, :id_address, :deliveryparty_partyname_name )";
                // The DeliveryLocation address takes precedence over the Despatch address. If
                // DeliveryLocation exists but its Address is null, AddressToSql2 returns null and
                // the Despatch address is not tried.
                long? adress_id = 0;
                if (delivery.DeliveryLocation!=null )
                {
                    adress_id = BSEFAKHelper.AddressToSql2(algor, delivery.DeliveryLocation.Address, id_party);                                         
                   
                }
                else if (delivery.Despatch != null)
                {
                    adress_id = BSEFAKHelper.AddressToSql2(algor, delivery.Despatch.DespatchAddress, id_party);
                }
                else
                {
                    adress_id = 0;
                }
                

                //next_id
                algor.SqlSetCommand("select nextval('efaktura.delivery_id_seq'::regclass) ");
                algor.SqlOpenQuery();
                var obj = algor.ReadSelect();
                // The id is fetched before the insert so the same value can be bound as :id and
                // returned to the caller. long.Parse throws if the first column is not numeric.
                next_id = long.Parse(obj[0].ToString());

                algor.SqlSetCommand(cmdtext );
                algor.SqlAddParameterT<long>("id",next_id  );
                algor.SqlAddParameter<long>("id_master", id_master);
                // ActualDeliveryDate is bound as given, with no null or range handling here.
                algor.SqlAddParameter<DateTime>("actualdeliverydate", delivery.ActualDeliveryDate);
                
                string deliverylocation_id = null;
                if (delivery.DeliveryLocation != null && delivery.DeliveryLocation.Id != null)
                {
                    deliverylocation_id = delivery.DeliveryLocation.Id.Id;
                }
                algor.SqlAddParameter<string>("deliverylocation_id", deliverylocation_id);
                // Both null (no party or no address) and 0 (no location or despatch) become a SQL
                // null, so no address id of 0 is ever stored.
                if (adress_id == null || adress_id == 0)
                {
                    algor.SqlAddParameterT<long >("id_address", null);
                }
                else { algor.SqlAddParameterT<long>("id_address", adress_id); }
                string deliveryparty_partyname_name = null;
                if (delivery.DeliveryParty != null && delivery.DeliveryParty.PartyName != null)
                {
                    // A DeliveryParty with no PartyName leaves the name null.
                    deliveryparty_partyname_name = delivery.DeliveryParty.PartyName.Name;
                }
                algor.SqlAddParameterT<string>("deliveryparty_partyname_name", deliveryparty_partyname_name);
                // The insert runs only after every parameter of cmdtext has been added.
                algor.SqlOpenDml();
            }
            return next_id;
        }
        /// <summary>
        /// A null id_party returns null before any SQL runs, even when contact is filled.
        /// </summary>
        public static long? ContactToSql2(this AlgorBase algor, Contact contact, long? id_party)
        {
            //zwraca id tabeli efaktura.contact o ile contact jest wypelniony (nie jest nullem) w przeciwnym razie null
            if (id_party == null) { return null; }
            // _name uses plain equality, so a null name never matches any row and each such call
            // inserts a new contact. Telephone and email go through coalesce, so null and an empty
            // string count as equal.
            var selectcmdtext = @" select id " + @"
                                      from efaktura.contact 
                                      where  id_accountingparty=:id_accountingparty 
                                             and _name=:_name 
                                             and coalesce(telephone,'')=coalesce(:telephone,'') " + @"
                                             and coalesce(electronicmail,'')=coalesce(:electronicmail,'') ";

            var insertcmdtext = @" insert into efaktura.contact "  + @"
                                                 (   id,  id_accountingparty,  _name,  telephone,  electronicmail ) " + @"
                                          values (  :id, :id_accountingparty, :_name, :telephone, :electronicmail ) ";
            long? contact_id = null;
            if (contact != null)
            {

                // znajdz czy w tabeli zapisano daną pozycję 
                algor.SqlSetCommand(selectcmdtext);
                algor.SqlAddParameterT<long>("id_accountingparty", id_party);
                algor.SqlAddParameterT<string>("_name", contact.Name);
                algor.SqlAddParameterT<string>("telephone", contact.Telephone);
                algor.SqlAddParameterT<string>("electronicmail", contact.ElectronicMail);
                algor.SqlOpenQuery(); var obj = algor.ReadSelect();
                if (algor.IsSelect)
                {
                    // If the found id does not parse, contact_id stays null and no insert follows.
                    if (long.TryParse(obj[0].ToString(), out long t)) { contact_id = t; }

                }
                else // wstaw nowy rekord
                {
                    algor.SqlSetCommand("select nextval('efaktura.contact_id_seq'::regclass ) ");
                    algor.SqlOpenQuery(); obj = algor.ReadSelect();
                    // Unlike AddressToSql2, a sequence value that fails to parse leaves contact_id
                    // null instead of throwing, and the insert is then sent with a null id.
                    if (long.TryParse(obj[0].ToString(), out long t)) { contact_id = t; }

                    algor.SqlSetCommand(insertcmdtext);
                    algor.SqlAddParameterT<long>("id", contact_id);
                    algor.SqlAddParameterT<long>("id_accountingparty", id_party);
                    algor.SqlAddParameterT<string>("_name", contact.Name);
                    algor.SqlAddParameterT<string>("telephone", contact.Telephone);
                    algor.SqlAddParameterT<string>("electronicmail", contact.ElectronicMail);
                    algor.SqlOpenDml();
                }
            }


            return contact_id;
        }

        /// <summary>
        /// Returns null when id_party or address is null. Otherwise it returns the id of a matching
        /// stored address or of a newly inserted one.
        /// </summary>
        public static long? AddressToSql2(this AlgorBase algor, Address address, long? id_party)
        {
            if (id_party == null) { return null; }
            if (address == null) { return null; }
            // Only party, street, city and postal zone are compared, each with null treated as an
            // empty string. Two addresses that differ only in additional street, subentity,
            // address line or country reuse the first stored row, and that row keeps its original
            // values.
            var selectcmd = @" select id " + @"
                                       from efaktura.address 
                                       where id_accountingparty=:id_accountingparty 
                                             and coalesce(streetname,'')=coalesce(:streetname,'')" + @"
                                             and coalesce(cityname,'')=coalesce(:cityname,'') 
                                             and coalesce(postalzone,'')=coalesce(:postalzone,'') ";

            var insertcmd = @" insert into efaktura.address ( id,  id_accountingparty,  streetname,  additionalstreetname,  cityname,  postalzone,  countrysubentity,  addressline_line,  country_identificationcode )  "+ @"
                                                           values  (:id, :id_accountingparty, :streetname, :additionalstreetname, :cityname, :postalzone, :countrysubentity, :addressline_line, :country_identificationcode ) ";

            algor.SqlSetCommand(selectcmd);
            algor.SqlAddParameterT<long >("id_accountingparty", id_party);
            algor.SqlAddParameterT<string>("streetname", address.StreetName);
            algor.SqlAddParameterT<string>("cityname", address.CityName);
            algor.SqlAddParameterT<string>("postalzone", address.PostalZone);
            algor.SqlOpenQuery();
            long id;
            var obj = algor.ReadSelect();
            if (algor.IsSelect)
            {
                // The first matching row wins. long.Parse throws if its id is not numeric.
                id = long.Parse(obj[0].ToString());
            }
            else // jeżeli nie ma w bazie to utwórz nowy rekord i dopisz id
            {
                algor.SqlSetCommand("select nextval('efaktura.address_id_seq'::regclass) ");
                algor.SqlOpenQuery();
                obj = algor.ReadSelect();
                id = long.Parse(obj[0].ToString());

                // The same id is used for the insert and returned, so callers get the new row's
                // key without a second query.
                algor.SqlSetCommand(insertcmd);
                algor.SqlAddParameterT<long>("id", id);
                algor.SqlAddParameterT<long>("id_accountingparty",id_party);
                algor.SqlAddParameterT<string>("streetname", address.StreetName);
                algor.SqlAddParameterT<string>("additionalstreetname", address.AdditionalStreetName);
                algor.SqlAddParameterT<string>("cityname", address.CityName);
                algor.SqlAddParameterT<string>("postalzone", address .PostalZone);
                algor.SqlAddParameter<string>("countrysubentity", address .CountrySubentity);
                string addressline_line = null;
                // AddressLine, Country and IdentificationCode may each be null. A null at any
                // level stores a SQL null for that column rather than failing.
                if (address.AddressLine!=null) { addressline_line = address.AddressLine.Line; }
                algor.SqlAddParameterT<string>("addressline_line", addressline_line);
                if (address != null && address.Country!=null && address.Country.IdentificationCode!=null) { algor.SqlAddParameterT<string>("country_identificationcode", address.Country.IdentificationCode.Code); } else { algor.SqlAddParameterT<string>("country_identificationcode", null); }
                algor.SqlOpenDml();

            }

            // Either the id of the found row or the sequence value used for the insert.
            return id;
        }
    }
   
}
