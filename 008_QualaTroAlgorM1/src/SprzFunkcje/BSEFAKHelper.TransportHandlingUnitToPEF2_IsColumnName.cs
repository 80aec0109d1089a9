/*
 * Reads the transport handling units linked to one master record from
 * efaktura.TransportHandlingUnit and turns each row into a TransportHandlingUnit object. The
 * caller names the foreign-key column in master, and IsColumnName must accept it before any SQL is
 * built. Rows are loaded into the named table "THU" and read back by position. Optional parts are
 * filled only when their leading column has a value.
 */
using QualaTro.Algor.EFaktura;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        public static TransportHandlingUnit[] TransportHandlingUnitToPEF2(this AlgorBase algor, string master, long id_master)
        {
            TransportHandlingUnit[] result = null;
            // Null comes back when id_master is not positive, when the name fails the check, or
            // when no rows match. The master name is joined into the SQL text, so only
            // identifier-shaped names get through; the id is bound as a parameter.
            if (id_master > 0 && IsColumnName(master))
            {
                string get = " Select id, ItemIdentification_id,  ItemIdentification_schemeid, transportHandlingUnitTypeCode,\n" +
                "                          hazardousRiskIndicator, ShippingMarks, measure_AttributeID, measure_Quote, measure_UnitCode" +
                "                          \n from efaktura.TransportHandlingUnit " +
                "                   where " + master + "=:id_master ";

                algor.SqlSetCommand(get);
                algor.SqlAddParameter<long>("id_master", id_master);
                algor.SqlOpenQuery();
                string THU = "THU";
                // Dropping any earlier THU table first keeps rows from a previous call out of this
                // load.
                algor.DTVRemove(THU);
                algor.DTVSqlLoad(THU);
                int count = algor.DTVCount(THU);
                if (count > 0)
                {
                    result = new TransportHandlingUnit[count];
                    // Keys are read by 1-based position, while the array is 0-based; with count 3,
                    // slots 0 to 2 are filled.
                    for (int i = 1; i <= count; i++)
                    {
                        string ix = algor.DTVReadKeyV(THU, i);
                        // Row values follow the select-list order: 0 is id, 1–2 identification,
                        // 3–5 unit fields, 6–8 measure.
                        dynamic dr = algor.DTVTabl(THU, ix);
                        ItemIdentification itemIdentification = null;
                        if (E(dr[1] != null))
                            itemIdentification = new ItemIdentification()
                            {
                                Id = dr[1],
                                SchemeId = dr[2]
                            };

                        MeasurementDimension measurment = null;
                        // The measurement is created only when its attribute id is present. Quote
                        // and unit code are then copied even if they are empty.
                        if (E(dr[6] != null))
                        {
                            measurment = new MeasurementDimension()
                            {
                                AttributeID = dr[6],
                                Measure = new Measure()
                                {
                                    Quote = dr[7],
                                    UnitCode = E(dr[8]),
                                }
                            };
                        }



                        result[i - 1] = new TransportHandlingUnit()
                        {
                            Id = itemIdentification,
                            TransportHandlingUnitTypeCode = dr[3],
                            HazardousRiskIndicator = dr[4],
                            ShippingMarks = dr[5],
                            MeasurementDimension = measurment
                        };
                    }
                }
            }

            return result;
        }

        private static bool IsColumnName(string name)
        {
            // A null or empty name yields false. For example, "id_invoice" passes, but "id
            // invoice" fails because of the space.
            return !string.IsNullOrEmpty(name) && name.All(c => char.IsLetterOrDigit(c) || c == '_');
        }
    }
}
