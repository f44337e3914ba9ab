/*
 * Loads settings into a Config from XML, storing each Item's text under its Section's Name
 * attribute and its own Name attribute.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;

namespace com.garvilin.Common.Util
{
    public class ConfigReaderXML:IConfigReader
    {
        public ConfigReaderXML()
        {
        }
        public void Read( Config config, TextReader reader)
        {
            // Descendants matches at any depth, and a Section or Item without a Name attribute
            // throws on .Value.
            IEnumerable<XElement> sections= from e1 in XElement.Load(reader).Descendants("Section") select e1;
            foreach( XElement e in sections){
                IEnumerable<XElement> items= from e2 in e.Descendants("Item") select e2;
                foreach( XElement item in items){
                    // SetString overwrites, so a repeated section and name pair keeps the last
                    // value in document order.
                    config.SetString( e.Attribute("Name").Value,item.Attribute("Name").Value,item.Value);
                }
            }
        }
    }
}
