/*
 * Loads the shipment row linked to a parent record from efaktura.shipment and turns it into a
 * nested Shipment object for an e-invoice. The query goes through algor's command sequence (set
 * text, bind parameter, open, read), and the single row's columns are then mapped by position into
 * item identification, weight and volume measures, consignment and carrier objects. Delivery and
 * transport handling units come from the sibling helpers DeliveryToPEF2 and
 * TransportHandlingUnitToPEF2, called with the same master column and id. The result is null
 * unless id_master is positive and a row is found.
 */
using System.Linq;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// master is spliced into the WHERE clause as a column name, while id_master is bound as a
        /// parameter; id_party is only passed on to DeliveryToPEF2.
        /// </summary>
        public static QualaTro.Algor.EFaktura.Shipment ShipmentToPEF2(this AlgorBase algor, string master, long id_master, long id_party)
        {
            QualaTro.Algor.EFaktura.Shipment ce = null;

            // A zero or negative id skips the query entirely, so ce stays null.
            if (id_master > 0)
            {
                // Every later t[n] index depends on this column order, for example t[8] is the
                // handling unit quantity and t[11] the carrier name; coalesce makes that quantity
                // read 0 instead of null when it is not stored.
                string ss = 
                          " Select id,  itemIdentification_id,  itemIdentification_Schemeid, information, " +
                          "              grossWeightMeasure_quote, grossWeightMeasure_unitcode," +
                          "              grossVolumeMeasure_quote, grossVolumeMeasure_unitcode,"+
                          "              coalesce(totalTransportHandlingUnitQuantity,0),"+ 
                          "              consignment_id, consignment_schemeid, consignment_carrierparty_name,"+
                          "              consignment_currierparty_perso_id, consignment_carrierparty_perso_schemeid,"+
                          "              consignment_carrierparty_perso_documenttype"+
                          "       from efaktura.shipment " +
                          "       where " + master + "=:id_master ";

                // The steps must stay in this order: the parameter is added to the command just
                // set, and IsSelect is only meaningful after ReadSelect has run.
                algor.SqlSetCommand(ss);
                algor.SqlAddParameter<long>("id_master", id_master);
                algor.SqlOpenQuery();
                dynamic[] t = algor.ReadSelect();
                if (algor.IsSelect)
                {
                    QualaTro.Algor.EFaktura.ItemIdentification tu = null;

                    if (E(t[1] != null))
                    {
                        tu = new QualaTro.Algor.EFaktura.ItemIdentification();
                        tu.Id = t[1]; ;
                        tu.SchemeId = E(t[2]);
                    }

      

                    QualaTro.Algor.EFaktura.Measure mm = null;
                    if (E(t[4]) != null)
                    {
                        mm = new QualaTro.Algor.EFaktura.Measure();
                        mm.Quote = t[4];
                        mm.UnitCode = E(t[5]);
                    }

                    QualaTro.Algor.EFaktura.Measure mv = null;
                    if (E(t[6]) != null)
                    {
                        mv = new QualaTro.Algor.EFaktura.Measure();
                        mv.Quote = t[6];
                        mv.UnitCode = E(t[7]);
                    }


                    // The identity document uses columns 12 to 14, and a Person exists only when
                    // that document exists.
                    QualaTro.Algor.EFaktura.IdentityDocumentReference ctpersoD = null;
                    if (E(t[12]) != null)
                    {
                        ctpersoD = new QualaTro.Algor.EFaktura.IdentityDocumentReference();
                        ctpersoD.Id = new QualaTro.Algor.EFaktura.ItemIdentification()
                        {
                            Id = t[12],
                            SchemeId = E(t[13])
                        };
                        ctpersoD.DocumentType = E(t[14]);
                    }

                    QualaTro.Algor.EFaktura.Person ctperso = null;
                    if (ctpersoD!= null)
                    {
                        ctperso = new QualaTro.Algor.EFaktura.Person { IdentityDocumentReference = ctpersoD };

                    }

                    // The carrier party depends on the name in column 11, so a person document
                    // with no carrier name is not attached anywhere.
                    QualaTro.Algor.EFaktura.CarrierParty ct = null;
                    if(E(t[11]) != null)
                    {
                        ct = new QualaTro.Algor.EFaktura.CarrierParty();
                        ct.PartyName = new QualaTro.Algor.EFaktura.PartyName { Name = E(t[11]) };
                        ct.Person = ctperso; 
                    }


                    // Unlike the other parts, the consignment is always created, even when columns
                    // 9 and 10 are empty.
                    QualaTro.Algor.EFaktura.Consignment cs = null;
                    cs = new QualaTro.Algor.EFaktura.Consignment()
                    {
                        Id = new QualaTro.Algor.EFaktura.ItemIdentification()
                        {
                            Id = t[9],
                            SchemeId = E(t[10])  
                        },
                        CarrierParty = ct
                    }; 
                    
                    // These nested reads run after the shipment row has been read through the same
                    // algor object.
                    QualaTro.Algor.EFaktura.Delivery dg = DeliveryToPEF2(algor, master, id_master, id_party);

                    QualaTro.Algor.EFaktura.TransportHandlingUnit[] tht = TransportHandlingUnitToPEF2(algor, master, id_master);

                    ce = new QualaTro.Algor.EFaktura.Shipment
                    {
                        Id = tu,
                        Information = E(t[3]),
                        GrossWeightMeasure = mm,
                        GrossVolumeMeasure = mv,
                        TotalTransportHandlingUnitQuantity = t[8],
                        Consignment = cs,
                        Delivery = dg,
                        TransportHandlingUnit = tht
                    };
                }
            }

            // Null here means either a non-positive id or no matching shipment row.
            return ce;
        }
    }
}
