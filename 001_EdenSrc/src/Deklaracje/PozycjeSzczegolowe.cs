/*
 * Serializes the numbered detail positions of the two declarations by hand through
 * IXmlSerializable. The abstract base supplies a per-thread number format with "." as the decimal
 * separator, plus helpers that write or read single elements with it. Each subclass override first
 * calls the base ReadXml or WriteXml to set that format. It then reads by wrapping the element's
 * inner XML in a Root element and picking each P_ node by XPath, or writes elements in a fixed
 * order. Fields absent from the input keep their current values, and the PIT-8C writer skips
 * paired or optional amounts that are not positive.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;

namespace Eden.Src.Deklaracje
{
    public abstract class PozycjeSzczegolowe
    {
        /// <summary>
        /// Name of the wrapper element that the ReadXml overrides put around the inner XML; the
        /// XPath strings there start with /Root and must match it.
        /// </summary>
        protected const string Root = "Root";
        /// <summary>
        /// Shared by all instances on the same thread and set on each ReadXml or WriteXml call; the
        /// helpers below need one of those calls to have run first on that thread.
        /// </summary>
        [ThreadStatic]
        private static NumberFormatInfo _numberFormatInfo;

        //no schema
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Writes the element only when the amount is strictly positive, so 0 and negative amounts
        /// leave no element. For example, 12.50m is written as "12.50", because decimal keeps its
        /// scale.
        /// </summary>
        protected static void WriteIfHasValue(XmlWriter writer, string name, decimal value)
        {
            if (value > 0)
            {
                writer.WriteElementString(name, value.ToString(_numberFormatInfo));
            }
        }

        /// <summary>
        /// Writes the element for any amount, zero included, as "0". Int fields such as P_29 in
        /// PozycjeSzczegolowePit11 arrive here widened to decimal, so 3 is written as "3".
        /// </summary>
        protected static void WriteValue(XmlWriter writer, string name, decimal value)
        {
            writer.WriteElementString(name, value.ToString(_numberFormatInfo));
        }

        /// <summary>
        /// Paired form: when the amount is positive, the description element is written first and
        /// the amount element after it. When the amount is not positive, neither is written,
        /// whatever the description holds.
        /// </summary>
        protected static void WriteIfHasValue(XmlWriter writer, string name, decimal value, string descriptionName, string description)
        {
            if (value > 0)
            {
                writer.WriteElementString(descriptionName, description);
                writer.WriteElementString(name, value.ToString(_numberFormatInfo));
            }
        }

        /// <summary>
        /// Always writes the description element followed by the amount element, with no check on
        /// the amount.
        /// </summary>
        protected static void WriteValue(XmlWriter writer, string name, decimal value, string descriptionName, string description)
        {
                writer.WriteElementString(descriptionName, description);
                writer.WriteElementString(name, value.ToString(_numberFormatInfo));
        }

        /// <summary>
        /// A null node means the element was absent, so the field keeps whatever value it had; this
        /// is how defaults such as P_72 = 1 survive a read that lacks the element.
        /// </summary>
        protected static void ReadField(XmlNode xmlNode, ref decimal field)
        {
            if (xmlNode != null)
            {
                // Parsed with the "." separator, so "1234.5" gives 1234.5m whatever the current
                // culture; text that is not a number throws FormatException.
                field = Convert.ToDecimal(xmlNode.InnerText, _numberFormatInfo);
            }
        }

        protected static void ReadField(XmlNode xmlNode, ref string field)
        {
            if (xmlNode != null)
            {
                // An element that is present but empty sets the field to an empty string, not to
                // null.
                field = xmlNode.InnerText;
            }
        }

        protected static void ReadField(XmlNode xmlNode, ref int field)
        {
            if (xmlNode != null)
            {
                // The text goes through Convert.ToByte before widening to int, so only values from
                // 0 to 255 are accepted; both "300" and "-1" throw OverflowException.
                field = Convert.ToByte(xmlNode.InnerText, _numberFormatInfo);
            }
        }

        /// <summary>
        /// Overrides must call this before any ReadField helper, because it sets the format those
        /// helpers parse with.
        /// </summary>
        public virtual void ReadXml(XmlReader reader)
        {
            // Cloning yields a writable copy, since the current culture's NumberFormat can be
            // read-only and assigning to it would throw; it also keeps the change off the culture
            // itself. Under a culture whose separator is ",", the value 12.5 is then written and
            // read as "12.5".
            _numberFormatInfo = (NumberFormatInfo) CultureInfo.CurrentCulture.NumberFormat.Clone();
            _numberFormatInfo.NumberDecimalSeparator = ".";
        }

        /// <summary>
        /// Same setup as ReadXml; overrides call it before the first Write helper.
        /// </summary>
        public virtual void WriteXml(XmlWriter writer)
        {
            _numberFormatInfo = (NumberFormatInfo) CultureInfo.CurrentCulture.NumberFormat.Clone();
            _numberFormatInfo.NumberDecimalSeparator = ".";
        }
    }

    /// <summary>
    /// Detail positions of the PIT-8C declaration: four text-and-amount pairs from P_34 to P_41,
    /// followed by amounts P_43 to P_57.
    /// </summary>
    [Serializable]
    public class PozycjeSzczegolowePit8c : PozycjeSzczegolowe, IXmlSerializable
    {
        /// <summary>
        /// Description text for the amount in the next field; WriteXml writes the pair together or
        /// not at all.
        /// </summary>
        public string P_34;
        public decimal P_35;
        public string P_36;
        public decimal P_37;
        public string P_38;
        public decimal P_39;
        public string P_40;
        public decimal P_41;

        public decimal P_43;
        public decimal P_44;
        public decimal P_45;
        public decimal P_46;
        public decimal P_47;
        public decimal P_48;
        public decimal P_49;
        public decimal P_50;
        public decimal P_51;
        public decimal P_52;
        public decimal P_53;
        public decimal P_54;
        public decimal P_55;
        public decimal P_56;
        public decimal P_57;

        public override void ReadXml(XmlReader reader)
        {
            // Runs first so that the decimal ReadField calls below parse with the "." separator.
            base.ReadXml(reader);

            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // ReadInnerXml returns the element's content and moves the reader past its end tag, as
            // XmlSerializer expects of ReadXml. That content is a run of sibling P_ elements,
            // which LoadXml rejects without a single root, so "<P_35>10</P_35><P_43>0</P_43>"
            // becomes "<Root><P_35>10</P_35><P_43>0</P_43></Root>". An empty element yields
            // "<Root></Root>", and every field then keeps its value.
            stringBuilder.Append("<").Append(Root).Append(">").Append(reader.ReadInnerXml()).Append("</").Append(Root)
                .Append(">"); //add Root element for further binding

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(stringBuilder.ToString());

            // Each position is looked up separately, so element order in the input does not
            // matter, and a missing element leaves its field unchanged.
            ReadField(xmlDocument.SelectSingleNode("/Root/P_34"), ref P_34);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_35"), ref P_35);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_36"), ref P_36);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_37"), ref P_37);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_38"), ref P_38);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_39"), ref P_39);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_40"), ref P_40);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_41"), ref P_41);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_43"), ref P_43);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_44"), ref P_44);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_45"), ref P_45);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_46"), ref P_46);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_47"), ref P_47);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_48"), ref P_48);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_49"), ref P_49);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_50"), ref P_50);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_51"), ref P_51);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_52"), ref P_52);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_53"), ref P_53);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_54"), ref P_54);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_55"), ref P_55);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_56"), ref P_56);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_57"), ref P_57);
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // Each pair writes its description element before its amount, for example P_34 then
            // P_35, and only when the amount is above zero.
            WriteIfHasValue(writer, "P_35", P_35, "P_34", P_34);
            WriteIfHasValue(writer, "P_37", P_37, "P_36", P_36);
            WriteIfHasValue(writer, "P_39", P_39, "P_38", P_38);
            WriteIfHasValue(writer, "P_41", P_41, "P_40", P_40);

            // P_43 to P_54 are written even when they are zero, as "0".
            WriteValue(writer, "P_43", P_43);
            WriteValue(writer, "P_44", P_44);
            WriteValue(writer, "P_45", P_45);
            WriteValue(writer, "P_46", P_46);
            WriteValue(writer, "P_47", P_47);
            WriteValue(writer, "P_48", P_48);
            WriteValue(writer, "P_49", P_49);
            WriteValue(writer, "P_50", P_50);
            WriteValue(writer, "P_51", P_51);
            WriteValue(writer, "P_52", P_52);
            WriteValue(writer, "P_53", P_53);
            WriteValue(writer, "P_54", P_54);

            // P_55 and P_56 appear only when positive.
            WriteIfHasValue(writer, "P_55", P_55);
            WriteIfHasValue(writer, "P_56", P_56);

            // P_57 is always written; the output element order follows the call order in this
            // method.
            WriteValue(writer, "P_57", P_57);
        }
    }

    /// <summary>
    /// Detail positions of the PIT-11 declaration, P_24 to P_72, mixing int and decimal fields; its
    /// WriteXml writes every position.
    /// </summary>
    [Serializable]
    public class PozycjeSzczegolowePit11 : PozycjeSzczegolowe, IXmlSerializable
    {
        /// <summary>
        /// Int positions are read through the Convert.ToByte helper, so on input they must stay
        /// within 0 to 255.
        /// </summary>
        public int P_24;
        public decimal P_25;
        public decimal P_26;
        public decimal P_27;
        public decimal P_28;
        public int P_29;
        public decimal P_30;
        public decimal P_31;
        public decimal P_32;
        public decimal P_33;
        public int P_34;
        public decimal P_35;
        public decimal P_36;
        public decimal P_37;
        public int P_38;
        public decimal P_39;
        public decimal P_40;
        public int P_41;
        public decimal P_42;
        public decimal P_43;
        public int P_44;
        public decimal P_45;
        public decimal P_46;
        public decimal P_47;
        public int P_48;
        public decimal P_49;
        public decimal P_50;
        public decimal P_51;
        public int P_52;
        public decimal P_53;
        public decimal P_54;
        public int P_55;
        public decimal P_56;
        public decimal P_57;
        public decimal P_58;
        public decimal P_59;
        public decimal P_60;
        public int P_61;
        public decimal P_62;
        public decimal P_63;
        public decimal P_64;
        public int P_65;
        public decimal P_66;
        public decimal P_67;
        public decimal P_68;
        public decimal P_69;
        public decimal P_70;
        public decimal P_71;
        /// <summary>
        /// Starts at 1 and is written as it stands; a read without a P_72 element leaves the 1 in
        /// place.
        /// </summary>
        public int P_72 = 1;

        public override void ReadXml(XmlReader reader)
        {
            // Runs first to set the number format used by the decimal and int ReadField helpers
            // below.
            base.ReadXml(reader);

            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
          
            // Same wrapping as in PozycjeSzczegolowePit8c, so the /Root/... paths below can
            // address the positions.
            stringBuilder.Append("<").Append(Root).Append(">").Append(reader.ReadInnerXml()).Append("</").Append(Root)
                .Append(">"); //add Root element for further binding
            
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(stringBuilder.ToString());

            ReadField(xmlDocument.SelectSingleNode("/Root/P_24"), ref P_24);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_25"), ref P_25);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_26"), ref P_26);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_27"), ref P_27);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_28"), ref P_28);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_29"), ref P_29);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_30"), ref P_30);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_31"), ref P_31);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_32"), ref P_32);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_33"), ref P_33);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_34"), ref P_34);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_35"), ref P_35);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_36"), ref P_36);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_37"), ref P_37);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_38"), ref P_38);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_39"), ref P_39);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_40"), ref P_40);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_41"), ref P_41);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_42"), ref P_42);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_43"), ref P_43);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_44"), ref P_44);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_45"), ref P_45);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_46"), ref P_46);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_47"), ref P_47);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_48"), ref P_48);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_49"), ref P_49);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_50"), ref P_50);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_51"), ref P_51);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_52"), ref P_52);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_53"), ref P_53);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_54"), ref P_54);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_55"), ref P_55);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_56"), ref P_56);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_57"), ref P_57);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_58"), ref P_58);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_59"), ref P_59);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_60"), ref P_60);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_61"), ref P_61);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_62"), ref P_62);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_63"), ref P_63);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_64"), ref P_64);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_65"), ref P_65);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_66"), ref P_66);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_67"), ref P_67);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_68"), ref P_68);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_69"), ref P_69);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_70"), ref P_70);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_71"), ref P_71);
            ReadField(xmlDocument.SelectSingleNode("/Root/P_72"), ref P_72);
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // A P_24 of 0, the int default, is written as "1"; any other value is written in
            // invariant digits, so 4 becomes "4".
            writer.WriteElementString("P_24", P_24==0?"1":P_24.ToString(CultureInfo.InvariantCulture));

            // Unlike the PIT-8C writer, this writes every amount, zeros included, and int
            // positions go through the decimal overload.
            WriteValue(writer, "P_25", P_25);
            WriteValue(writer, "P_26", P_26);
            WriteValue(writer, "P_27", P_27);
            WriteValue(writer, "P_28", P_28);
            WriteValue(writer, "P_29", P_29);
            WriteValue(writer, "P_30", P_30);
            WriteValue(writer, "P_31", P_31);
            WriteValue(writer, "P_32", P_32);
            WriteValue(writer, "P_33", P_33);
            WriteValue(writer, "P_34", P_34);
            WriteValue(writer, "P_35", P_35);
            WriteValue(writer, "P_36", P_36);
            WriteValue(writer, "P_37", P_37);
            WriteValue(writer, "P_38", P_38);
            WriteValue(writer, "P_39", P_39);
            WriteValue(writer, "P_40", P_40);
            WriteValue(writer, "P_41", P_41);
            WriteValue(writer, "P_42", P_42);
            WriteValue(writer, "P_43", P_43);
            WriteValue(writer, "P_44", P_44);
            WriteValue(writer, "P_45", P_45);
            WriteValue(writer, "P_46", P_46);
            WriteValue(writer, "P_47", P_47);
            WriteValue(writer, "P_48", P_48);
            WriteValue(writer, "P_49", P_49);
            WriteValue(writer, "P_50", P_50);
            WriteValue(writer, "P_51", P_51);
            WriteValue(writer, "P_52", P_52);
            WriteValue(writer, "P_53", P_53);
            WriteValue(writer, "P_54", P_54);
            WriteValue(writer, "P_55", P_55);
            WriteValue(writer, "P_56", P_56);
            WriteValue(writer, "P_57", P_57);
            WriteValue(writer, "P_58", P_58);
            WriteValue(writer, "P_59", P_59);
            WriteValue(writer, "P_60", P_60);
            WriteValue(writer, "P_61", P_61);
            WriteValue(writer, "P_62", P_62);
            WriteValue(writer, "P_63", P_63);
            WriteValue(writer, "P_64", P_64);
            WriteValue(writer, "P_65", P_65);
            WriteValue(writer, "P_66", P_66);
            WriteValue(writer, "P_67", P_67);
            WriteValue(writer, "P_68", P_68);
            WriteValue(writer, "P_69", P_69);
            WriteValue(writer, "P_70", P_70);
            WriteValue(writer, "P_71", P_71);

            // P_72 is formatted directly with the invariant culture rather than through
            // WriteValue.
            writer.WriteElementString("P_72", P_72.ToString(CultureInfo.InvariantCulture));
        }
    }
}
