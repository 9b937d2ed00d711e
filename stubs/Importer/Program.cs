// Stand-in for the external importer program that BatchRunner starts as {importer folder}\Data\ARISDV.exe.
// Command line: -url {src} -import|-store -work "{xml}" -parur {a}://{b}/rep{c} -extractpath "{xml}".
// It does no import: it reads the XML named by -work and writes its result XML to the -extractpath
// file, a root element holding <result>ok</result> when the work file is a well-formed XML document,
// or <result> holding the error text when it is missing or not well-formed. BatchRunner passes the
// same file to -work and -extractpath, so the result then replaces the work file.
// Exit code: 0 on ok, 1 on error.
using System;
using System.IO;
using System.Xml;

namespace Importer
{
    static class Program
    {
        static int Main(string[] args)
        {
            string workFile = null;
            string extractFile = null;
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "-work")
                    workFile = args[++i];
                else if (args[i] == "-extractpath")
                    extractFile = args[++i];
            }

            string error = CheckWorkFile(workFile);

            if (string.IsNullOrEmpty(extractFile))
            {
                Console.Error.WriteLine("No -extractpath file given.");
                return 1;
            }

            try
            {
                WriteResult(extractFile, error);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Cannot write the result file {0}: {1}", extractFile, ex.Message);
                return 1;
            }

            return error == null ? 0 : 1;
        }

        // Returns null when the work file is a well-formed XML document with a root element,
        // otherwise the error text.
        static string CheckWorkFile(string workFile)
        {
            if (string.IsNullOrEmpty(workFile))
                return "No -work file given.";
            if (!File.Exists(workFile))
                return "Work file not found: " + workFile;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(workFile);
                if (doc.DocumentElement == null)
                    return "Work file has no root element: " + workFile;
            }
            catch (Exception ex)
            {
                return "Work file is not well-formed XML: " + ex.Message;
            }

            return null;
        }

        static void WriteResult(string extractFile, string error)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(extractFile, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("response");
                writer.WriteElementString("result", error == null ? "ok" : error);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }
    }
}
