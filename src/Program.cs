/*
 * Loads an XML file, evaluates an XPath against its root element and prints the first match's
 * value, with exit codes 1 to 3 for wrong argument count, empty XPath or missing file.
 */
using System;
using System.IO;
using System.Xml;

namespace XPathQuery
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("Usage: XpathQuery.exe XPATH FILENAME");
                return 1;
            }

            string xpath = args[0];
            string filePathName = args[1];
            if (string.IsNullOrEmpty(xpath))
            {
                Console.WriteLine("Invalid xpath");
                return 2;
            }

            if (!File.Exists(filePathName))
            {
                Console.WriteLine(string.Format("File not found: {0}", filePathName));
                return 3;
            }

            var xmlDoc = new XmlDocument();
            // With no resolver, external resources such as DTDs or entities are not fetched during
            // Load.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filePathName);
            var xmlDocRoot = xmlDoc.DocumentElement;
            // A non-matching XPath prints nothing, and element nodes have a null Value, so only
            // attribute or text() paths produce output.
            Console.Write(xmlDocRoot.SelectSingleNode(xpath)?.Value);
            return 0;
        }
    }
}
