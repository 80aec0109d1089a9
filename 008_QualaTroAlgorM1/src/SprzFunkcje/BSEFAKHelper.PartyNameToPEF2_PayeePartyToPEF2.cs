/*
 * Reads e-invoice party data for the PEF2 conversion through the shared AlgorBase query state.
 * Each method sets a command, binds one parameter, opens the query, reads one row with ReadSelect
 * and checks IsSelect before using that row. PartyNameToPEF2 returns a single name string from
 * efaktura.accountingparty, while PayeePartyToPEF2 assembles a PayeeParty object from
 * efaktura.payeeparty.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        public static String PartyNameToPEF2(this AlgorBase algor, long id_party)
        {
            // An empty string is returned when id_party is zero or negative or when no row
            // matches; the coalesce in the query also turns a null name into an empty string.
            string name = "";
            if (id_party> 0)
            { 
                   string SQL=@" Select coalesce(partyname_name,'')                                   
                              from efaktura.accountingparty 
                              where id=:id";                       
            
                     algor.SqlSetCommand(SQL);
                     algor.SqlAddParameter("id",id_party );
                     algor.SqlOpenQuery();       
                     dynamic[] Fld = algor.ReadSelect();
                     if (algor.IsSelect)
                     {
                         name = Fld[0];
                     }
            }
            return name;
        }

        public static PayeeParty PayeePartyToPEF2(this AlgorBase algor,string master, long id_master)
        {
            PayeeParty party=null;

            // The master column name is concatenated into the SQL text rather than bound as a
            // parameter. It must start with a letter or underscore and contain only letters,
            // digits, underscores and dots. Any other value, or an id_master of zero or less,
            // makes the method return null.
            if (id_master > 0 && !string.IsNullOrEmpty(master) && Regex.IsMatch(master, @"^[A-Za-z_][A-Za-z0-9_.]*$"))
            {
                string SQL = @"  
                       Select id,  partyidentification_id, 
                                   partylegalentity_companyid, partylegalentity_companylegalform, partylegalentity_registrationname, 
                                   partyname_name
                       from efaktura.payeeparty                    
                       where " + master + @"=:id_master ";

                algor.SqlSetCommand(SQL);
                algor.SqlAddParameter("id_master", id_master);
                algor.SqlOpenQuery();
                dynamic[] Fld = algor.ReadSelect();
                if (algor.IsSelect)
                {
                    // Each sub-object stays null unless its leading column yields a non-null value
                    // through E, so a matching row with empty columns still produces a PayeeParty
                    // whose three parts are all null.
                    PartyIdentification partyIdentification=null;

                    if (E(Fld[1]) != null)
                    {
                        partyIdentification = new PartyIdentification();
                        partyIdentification.Id = new ItemIdentification() { Id = E(Fld[1]) };
                    }

                    PartyLegalEntity partyLegalEntity=null;
                    if (E(Fld[2]) != null)
                    {
                        // The legal form and registration name are kept only when the company id
                        // is present; otherwise they are dropped, even if they hold values.
                        partyLegalEntity = new PartyLegalEntity();
                        partyLegalEntity.CompanyID = E(Fld[2]);
                        partyLegalEntity.CompanyLegalForm = E(Fld[3]);
                        partyLegalEntity.RegistrationName = E(Fld[4]);
                    }

                    PartyName partyName=null;
                    if (E(Fld[5]) != null)
                    {
                        partyName = new PartyName();
                        partyName.Name = E(Fld[5]);
                    }
                    
                    party = new PayeeParty(); 
                    party.PartyIdentification=partyIdentification;
                    party.PartyLegalEntity = partyLegalEntity;
                    party.PartyName = partyName;

                }
            }
            return party;
        }
    }
}
