/*
 * Converts objects to indented, BOM-less UTF-8 XML with DataContractSerializer, writing either
 * into a returned string or into a file, and reads a file back into an object. Each serializer is
 * built for the compile-time type T, so the XML shape follows the declared type argument. Errors
 * are rethrown to the caller unchanged, and the finally blocks make sure the writer or reader is
 * closed on every path. ImportFromXml returns default(T) for a missing file instead of throwing.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace TE3BaseLibraries
{
    public static class DataContract
    {
        public static string ExportAsXml<T>(T target)
        {
            XmlWriter writer = null;
            StringBuilder _out = new StringBuilder();
            try {
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                XmlWriterSettings settings = new XmlWriterSettings();
                // UTF8Encoding(false) suppresses the byte-order mark.
                settings.Encoding = new UTF8Encoding(false);
                settings.Indent = true;

                writer = XmlWriter.Create(_out, settings);
                serializer.WriteObject(writer, target);
                // Closing flushes buffered XML into the builder before it is read; the second
                // Close in finally has no further effect.
                writer.Close();
            } catch {
                throw;
            } finally { 
                if (writer != null)
                    writer.Close();
            }
            return _out.ToString();
        }

        public static void ExportAsXml<T>(T target, string fname)
        {
            XmlWriter writer = null;
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = new UTF8Encoding(false);
                settings.Indent = true;

                // XmlWriter.Create over a file name creates or overwrites that file.
                writer = XmlWriter.Create(fname, settings);
                serializer.WriteObject(writer, target);
                writer.Close();
            }
            catch { 
                throw;
            }
            finally {
                if (writer != null)
                    writer.Close();
            }
        }

        public static T ImportFromXml<T>(string file)
        {
            XmlReader reader = null;
            T _out = default(T);
            try
            {
                // A missing file yields default(T), which is null for reference types, so callers
                // must check before use.
                if (!File.Exists(file))
                    return _out;

                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                reader = XmlReader.Create(file);
                // The cast throws InvalidCastException if the XML's root describes a different
                // type.
                _out = (T)serializer.ReadObject(reader);
                reader.Close();
            }
            catch {
                throw; 
            } finally {
                if (reader != null)
                    reader.Close();
            }
            return _out;
        }
    }
}
