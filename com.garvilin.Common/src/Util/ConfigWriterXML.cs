/*
 * Serialises a Config's whole section, key and value tree to XML that ConfigReaderXML reads back,
 * for example a Config root element containing Section Name="s" and, inside it, Item Name="k" with
 * text v.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;

namespace com.garvilin.Common.Util
{
    public class ConfigWriterXML:IConfigWriter
    {
        public ConfigWriterXML()
        {
        }
        public void Write( Config config, TextWriter writer)
        {
            XDocument doc= new XDocument(new XDeclaration("1.0","UTF-8","yes"));
            XElement xml= new XElement("Config");

            // GetRoot exposes the raw stored strings, so values set with SetPassword are written
            // in their Base64 form, and arrays are written in their escaped form.
            foreach( KeyValuePair<string,Dictionary<string,string> > kp in config.GetRoot()){
            
                // セクションを追加する。
                XElement section= new XElement("Section",new XAttribute("Name",kp.Key));
                foreach( KeyValuePair<string,string> item in kp.Value){
                    // アイテムを追加する。
                    section.Add( new XElement("Item",new XAttribute("Name",item.Key),item.Value));
                }
                xml.Add( section);
            }
            doc.Add( xml);
            doc.Save( writer);
        }
    }
}
