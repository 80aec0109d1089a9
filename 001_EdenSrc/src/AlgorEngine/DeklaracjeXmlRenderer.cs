/*
 * Writes an XML instance document for a schema by walking the schema's first global element and
 * its types, taking text values and branch choices from an IDeklaracjeDataProvider. Render opens
 * the root element, then RenderElement, RenderSchemaType, RenderComplexType, RenderSequence,
 * RenderChoice and RenderObject call one another recursively down the type tree. They share the
 * writer and the xpath builder. Each element appends its name, plus an index when it repeats,
 * before its content is rendered, and removes it afterwards, so the builder always holds the path
 * used as the data key. An element or sequence is written only when the schema requires it or the
 * provider has a key under it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Single-use: Render closes the writer at the end, so each document needs a new instance.
    /// </summary>
    public class DeklaracjeXmlRenderer
    {
        private readonly XmlSchemaSet schemaSet;
        private readonly XmlSchema schema;
        private readonly IDeklaracjeDataProvider deklaracjeDataProvider;
        /// <summary>
        /// Every named global type of every schema in the set, keyed by qualified name; built once
        /// here and read by GetSchemaType.
        /// </summary>
        private readonly Dictionary<XmlQualifiedName, XmlSchemaType> xmlSchemaTypes;
        private readonly XmlWriter writer;
        /// <summary>
        /// Slash-separated path of the element being written, such as "/Root/Item/2/Name", used as
        /// the key into the data provider.
        /// </summary>
        private readonly StringBuilder xpath;
        /// <summary>
        /// How many times RenderChoice has been entered at each path during the render; never
        /// reset.
        /// </summary>
        private readonly IDictionary<string, int> choiceCount = new Dictionary<string, int>();

        public DeklaracjeXmlRenderer(XmlSchemaSet schemaSet, XmlSchema schema, Stream stream, IDeklaracjeDataProvider deklaracjeDataProvider)
        {
            this.schemaSet = schemaSet;
            this.schema = schema;
            this.deklaracjeDataProvider = deklaracjeDataProvider;
            // ToDictionary throws if two schemas in the set declare a type with the same qualified
            // name.
            xmlSchemaTypes = schemaSet.Schemas()
                .Cast<XmlSchema>()
                .ToList()
                .SelectMany(x => x.SchemaTypes.Values.Cast<XmlSchemaType>())
                .ToDictionary(x => x.QualifiedName, x => x);

            // Indented output with LF line breaks and no XML declaration; CloseOutput keeps its
            // default, so closing the writer leaves the caller's stream open.
            var xmlWriterSettings = new XmlWriterSettings
            {
                Indent = true,
                NewLineChars = "\n",
                OmitXmlDeclaration = true
            };

            writer = XmlWriter.Create(stream, xmlWriterSettings);
            xpath = new StringBuilder();
        }

        private void Init()
        {
            writer.WriteStartDocument();

            // The root is the first name the global element table yields; Render looks it up the
            // same way, so both refer to the same element.
            var rootElement = (XmlSchemaElement)schema.Elements[schema.Elements.Names.Cast<XmlQualifiedName>().First()];
            // The root's prefix is the first non-xsd prefix declared for its namespace; First
            // throws if the schema declares none.
            var nsPrefix = schema.Namespaces.ToArray().Where(x => x.Name != "xsd")
                .First(x => x.Namespace == rootElement.QualifiedName.Namespace);
            writer.WriteStartElement(nsPrefix.Name, rootElement.QualifiedName.Name, rootElement.QualifiedName.Namespace);
            xpath.Append("/").Append(rootElement.QualifiedName.Name);

            // Declares every non-xsd namespace on the root, ordered by prefix, so nested elements
            // in those namespaces reuse the in-scope prefixes.
            foreach (var ns in schema.Namespaces.ToArray().Where(x => x.Name != "xsd").OrderBy(x => x.Name))
            {
                writer.WriteAttributeString("xmlns", ns.Name, "", ns.Namespace);
            }
        }

        private void Close()
        {
            // Ends the root opened in Init; WriteFullEndElement writes an explicit end tag even
            // when the root has no content.
            writer.WriteFullEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Init writes the root start tag that RenderElement fills with attributes and children,
        /// and Close ends it and flushes, so the three calls must run in this order.
        /// </summary>
        public void Render()
        {
            Init();

            var firstRootElementQName = schema.Elements.Names.Cast<XmlQualifiedName>().First();
            var rootElement = (XmlSchemaElement)schema.Elements[firstRootElementQName];

            RenderElement(rootElement);

            Close();
        }

        private void RenderElement(XmlSchemaElement schemaElement)
        {
            // An inline anonymous type takes precedence over a type name or a reference.
            if (schemaElement.SchemaType != null)
            {
                RenderSchemaType(schemaElement.SchemaType, schemaElement.MinOccurs);
            }
            else if (schemaElement.QualifiedName != null)
            {
                if (!schemaElement.SchemaTypeName.IsEmpty)
                {
                    // Types absent from the dictionary, such as built-in XSD types, fall back to
                    // the compiled ElementSchemaType.
                    var schemaType = GetSchemaType(schemaElement.SchemaTypeName);
                    if (schemaType == null && schemaElement.ElementSchemaType != null)
                        schemaType = schemaElement.ElementSchemaType;
                    RenderSchemaType(schemaType, schemaElement.MinOccurs);
                }

                // A reference recurses into the global element it names; the start tag and path
                // segment already added by RenderObject stay in place, so the referenced
                // declaration only supplies content.
                if (!schemaElement.RefName.IsEmpty)
                {
                    var xmlSchemaElement = GetSchemaElement(schemaElement.RefName);
                    RenderElement(xmlSchemaElement);
                }
            }
        }

        /// <summary>
        /// Returns null when the name is not a global type of the set, which RenderSchemaType
        /// treats as nothing to render.
        /// </summary>
        private XmlSchemaType GetSchemaType(XmlQualifiedName qualifiedName)
        {
            XmlSchemaType value;
            xmlSchemaTypes.TryGetValue(qualifiedName, out value);
            return value;
        }

        private XmlSchemaElement GetSchemaElement(XmlQualifiedName qualifiedName)
        {
            // Rescans each schema's global elements on every call; the first match wins, and null
            // is returned when none matches.
            var xmlSchemaElements = schemaSet.Schemas().Cast<XmlSchema>()
                .ToList()
                .SelectMany(x => x.Elements.Values.Cast<object>().Where(y => y is XmlSchemaElement).Cast<XmlSchemaElement>())
                .ToList();

            return xmlSchemaElements
                .FirstOrDefault(x => x.QualifiedName == qualifiedName);
        }

        /// <summary>
        /// A null or unrecognised type falls through both casts and writes nothing.
        /// </summary>
        private void RenderSchemaType(XmlSchemaType schemaType, decimal minOccurs)
        {
            var simpleType = schemaType as XmlSchemaSimpleType;
            if (simpleType != null) RenderSimpleType(simpleType, minOccurs);
            var complexType = schemaType as XmlSchemaComplexType;
            if (complexType != null) RenderComplexType(complexType);
        }

        /// <summary>
        /// Provider data for the current path always wins. Without it, a required element whose
        /// type is a restriction gets a value only through RenderSimpleTypeRestriction. Otherwise
        /// the element stays empty.
        /// </summary>
        private void RenderSimpleType(XmlSchemaSimpleType simpleType, decimal minOccurs)
        {
            var simpleTypeRestriction = simpleType.Content as XmlSchemaSimpleTypeRestriction;

            string value;
            if (deklaracjeDataProvider.TryGetValue(xpath.ToString(), out value))
            {
                writer.WriteValue(value);
            }
            else if (simpleTypeRestriction != null && minOccurs >= 1)
            {
                RenderSimpleTypeRestriction(simpleTypeRestriction);
            }
        }

        private void RenderSimpleTypeRestriction(XmlSchemaSimpleTypeRestriction simpleTypeRestriction)
        {
            var enumerationFacets = simpleTypeRestriction.Facets
                .Cast<XmlSchemaObject>()
                .Where(x => x is XmlSchemaEnumerationFacet)
                .Cast<XmlSchemaEnumerationFacet>()
                .ToList();

            // With zero or several enumeration values nothing is written.
            if (enumerationFacets.Count == 1)
                RenderSchemaEnumeratonFacet(enumerationFacets[0]);
        }

        private void RenderSchemaEnumeratonFacet(XmlSchemaEnumerationFacet enumerationFacet)
        {
            if (!string.IsNullOrEmpty(enumerationFacet.Value))
            {
                writer.WriteValue(enumerationFacet.Value);
            }
        }

        private void RenderComplexType(XmlSchemaComplexType complexType)
        {
            // Attributes go first because XmlWriter accepts attributes only before any child
            // content of the open element.
            RenderAttributes(complexType.Attributes);

            var xmlSchemaSequence = complexType.Particle as XmlSchemaSequence;
            if (xmlSchemaSequence != null) RenderSequence(xmlSchemaSequence);

            var xmlSchemaChoice = complexType.Particle as XmlSchemaChoice;
            if (xmlSchemaChoice != null) RenderChoice(xmlSchemaChoice);

            // A content model is rendered after any particle. When the type belongs to an element
            // with a fixed value, that value follows as text.
            if (complexType.ContentModel != null && complexType.ContentModel.Content != null)
            {
                RenderSchemaContent(complexType.ContentModel.Content);

                var element = complexType.Parent as XmlSchemaElement;
                if (element != null && !string.IsNullOrEmpty(element.FixedValue))
                {
                    writer.WriteString(element.FixedValue);
                }
            }
        }

        private void RenderSchemaContent(XmlSchemaContent content)
        {
            var simpleContentExtension = content as XmlSchemaSimpleContentExtension;
            if (simpleContentExtension != null) RenderSimpleContentExtension(simpleContentExtension);

            var complexContentExtension = content as XmlSchemaComplexContentExtension;
            if (complexContentExtension != null) RenderComplexContentExtension(complexContentExtension);
        }

        private void RenderSimpleContentExtension(XmlSchemaSimpleContentExtension simpleContentExtension)
        {
            RenderAttributes(simpleContentExtension.Attributes);

            // The base type is rendered with minOccurs 1 so that a single-enumeration base still
            // yields its value when the provider has none.
            if (simpleContentExtension.BaseTypeName != null && !simpleContentExtension.BaseTypeName.IsEmpty)
            {
                var schemaType = GetSchemaType(simpleContentExtension.BaseTypeName);
                RenderSchemaType(schemaType, 1);
            }
        }

        private void RenderAttributes(XmlSchemaObjectCollection xmlSchemaObjectCollection)
        {
            // Every declared attribute is written, sorted by local name, with its fixed value or
            // else empty; attribute values never come from the data provider.
            foreach (var xmlSchemaAttribute in xmlSchemaObjectCollection.Cast<XmlSchemaAttribute>().OrderBy(x => x.QualifiedName.Name))
            {
                writer.WriteStartAttribute(xmlSchemaAttribute.QualifiedName.Name, xmlSchemaAttribute.QualifiedName.Namespace);
                if (!string.IsNullOrEmpty(xmlSchemaAttribute.FixedValue))
                {
                    writer.WriteValue(xmlSchemaAttribute.FixedValue);
                }
                writer.WriteEndAttribute();
            }
        }

        private void RenderComplexContentExtension(XmlSchemaComplexContentExtension complexContentExtension)
        {
            // Extension attributes come first, then the base type (its attributes, then its
            // particle), then the extension's own particle, so base content precedes extension
            // content.
            RenderAttributes(complexContentExtension.Attributes);

            if (complexContentExtension.BaseTypeName != null && !complexContentExtension.BaseTypeName.IsEmpty)
            {
                var schemaType = GetSchemaType(complexContentExtension.BaseTypeName);
                RenderSchemaType(schemaType, 1);
            }

            var xmlSchemaSequence = complexContentExtension.Particle as XmlSchemaSequence;
            if (xmlSchemaSequence != null) RenderSequence(xmlSchemaSequence);

            var xmlSchemaChoice = complexContentExtension.Particle as XmlSchemaChoice;
            if (xmlSchemaChoice != null) RenderChoice(xmlSchemaChoice);
        }

        private void RenderChoice(XmlSchemaChoice choice)
        {
            var items = choice.Items.Cast<XmlSchemaObject>().ToList();

            var key = xpath.ToString();
            // The first visit to a choice at a given path uses index 1 and stores 1; later visits
            // increment the stored value and use the result, so the second visit gets 2 and the
            // third gets 3. The index is passed to the data provider to pick the branch for that
            // occurrence.
            var i = choiceCount.ContainsKey(xpath.ToString()) ? ++choiceCount[key] : (choiceCount[key] = 1);

            string value;
            // The provider may name the branch for this occurrence; a name that matches no element
            // or sequence in the choice falls back to the first item.
            if (deklaracjeDataProvider.TryGetValue(key, i, out value))
            {
                var matchingItem = GetMatchingItem(items, value);
                RenderObject(matchingItem ?? items[0]);
                return;
            }

            // Otherwise the first element branch whose child path has data other than "0" is
            // chosen: with items A and B, "/Root/A" = "0" and "/Root/B" = "5", B is rendered. With
            // no such branch the first item is rendered.
            var firstItemInstanceAvailableInDeclaration = items.Where(x => x is XmlSchemaElement)
                .Cast<XmlSchemaElement>().FirstOrDefault(x => deklaracjeDataProvider.ContainsKey(string.Format("{0}/{1}", xpath, x.QualifiedName.Name))
                                                              && deklaracjeDataProvider.GetValue(string.Format("{0}/{1}", xpath, x.QualifiedName.Name)) != "0");
            RenderObject(firstItemInstanceAvailableInDeclaration ?? items[0]);
        }

        /// <summary>
        /// Matches by local name against elements directly in the choice or directly inside a
        /// sequence branch, returning the whole sequence in that case; nested choices are not
        /// searched.
        /// </summary>
        private XmlSchemaObject GetMatchingItem(IEnumerable<XmlSchemaObject> items, string value)
        {
            foreach (var item in items)
            {
                var element = item as XmlSchemaElement;
                if (element != null && element.Name == value)
                    return element;

                var sequence = item as XmlSchemaSequence;
                if (sequence != null)
                {
                    var isMatch = sequence.Items.Cast<XmlSchemaObject>().Where(x => x is XmlSchemaElement).Cast<XmlSchemaElement>().Any(x => x.Name == value);
                    if (isMatch) return sequence;
                }
            }

            return null;
        }

        private void RenderSequence(XmlSchemaSequence sequence)
        {
            // An optional sequence is written only if some element in it, or in a nested sequence,
            // has a key directly under the current path.
            if (sequence.MinOccurs >= 1 || ShouldRenderSequence(sequence))
                foreach (var item in sequence.Items)
                {
                    RenderObject(item);
                }
        }

        private bool ShouldRenderElement(XmlSchemaElement element, string suffix = null)
        {
            // For a child named Item under "/Root" with suffix "/2" this checks "/Root/Item/2".
            var path = string.Format("{0}/{1}{2}", xpath, element.QualifiedName.Name, suffix);
            return deklaracjeDataProvider.ContainsKey(path);
        }

        private bool ShouldRenderSequence(XmlSchemaSequence sequence)
        {
            return sequence.Items.Cast<XmlSchemaObject>().Any(ShouldRenderObject);
        }

        private bool ShouldRenderObject(XmlSchemaObject item)
        {
            // Choices and other particles count as having no data, so a sequence holding only
            // choices is rendered only when required.
            var element = item as XmlSchemaElement;
            if (element != null) return ShouldRenderElement(element, null);

            var xmlSchemaSequence = item as XmlSchemaSequence;
            return xmlSchemaSequence != null && ShouldRenderSequence(xmlSchemaSequence);
        }

        private void RenderObject(XmlSchemaObject item)
        {
            var element = item as XmlSchemaElement;
            if (element != null)
            {
                // MaxOccurs is decimal.MaxValue for unbounded elements; they repeat only when the
                // provider has a key for the unindexed path, and each copy gets an index segment
                // starting at 1.
                if (element.MaxOccurs == Decimal.MaxValue && ShouldRenderElement(element))
                {
                    // The loop stops at the first missing index: with keys for "/Root/Item/1" and
                    // "/Root/Item/3" but not "/Root/Item/2", one copy is written, and with no "/1"
                    // none is.
                    for (int i = 1; ShouldRenderElement(element, string.Format("/{0}", i)); i++)
                    {
                        xpath.Append('/').Append(element.QualifiedName.Name).Append('/').Append(i);

                        writer.WriteStartElement(element.QualifiedName.Name, element.QualifiedName.Namespace);
                        RenderElement(element);
                        writer.WriteFullEndElement();

                        // Removes the index and then the name segment, restoring the parent path
                        // for the next iteration and for siblings; XML names contain no '/', so
                        // each LastIndexOf finds one segment boundary.
                        int pos = xpath.ToString().LastIndexOf('/');
                        xpath.Remove(pos, xpath.Length - pos);
                        pos = xpath.ToString().LastIndexOf('/');
                        xpath.Remove(pos, xpath.Length - pos);
                    }
                }
                else if (element.MinOccurs >= 1 || ShouldRenderElement(element))
                {
                    // Bounded elements, and unbounded ones without an unindexed key, are written
                    // once when required or when data exists at their path; a required unbounded
                    // element with no key thus appears once, without an index.
                    xpath.Append('/').Append(element.QualifiedName.Name);

                    writer.WriteStartElement(element.QualifiedName.Name, element.QualifiedName.Namespace);
                    RenderElement(element);
                    writer.WriteFullEndElement();

                    int pos = xpath.ToString().LastIndexOf('/');
                    xpath.Remove(pos, xpath.Length - pos);
                }
            }

            // Choice and sequence particles add no path segment, so their children are keyed
            // directly under the enclosing element.
            var xmlSchemaChoice = item as XmlSchemaChoice;
            if (xmlSchemaChoice != null) RenderChoice(xmlSchemaChoice);

            var xmlSchemaSequence = item as XmlSchemaSequence;
            if (xmlSchemaSequence != null) RenderSequence(xmlSchemaSequence);
        }
    }
}
