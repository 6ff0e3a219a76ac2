using System;
using System.Xml;

namespace FT.PG.StructMapping
{
    public class StructGen
    {
        /// <summary>
        /// Method to read an attribute of the XML's root element; a null or malformed XML throws.
        /// </summary>
        public String GetAtrribute(String strXML, String strName)
        {
            XmlDocument objDoc = new XmlDocument();
            objDoc.LoadXml(strXML);
            return objDoc.DocumentElement.GetAttribute(strName);
        }
    }
}
