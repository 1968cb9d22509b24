using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace TE3BaseLibraries
{
    public class DeepCopy
    {
        /// <summary>
        /// Copies an object by serializing it to a binary XML stream and reading it back, so only
        /// data contract members survive the copy.
        /// </summary>
        public static T From<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                try { 
                    var formatter = new DataContractSerializer(typeof(T));
                    var writer = XmlDictionaryWriter.CreateBinaryWriter(ms);
                    formatter.WriteObject(writer, obj);
                    writer.Flush();
                    ms.Position = 0;
                    // All quotas are raised to their maximums so large arrays, long strings and deep
                    // nesting are not rejected by the reader's default quotas.
                    using (var reader = XmlDictionaryReader.CreateBinaryReader(ms, XmlDictionaryReaderQuotas.Max))
                    {  
                        var ret = (T)formatter.ReadObject(reader);
                        return ret; 
                    }
                }
                catch (Exception ex) 
                {
                    // Any failure is written to the console and default(T) is returned, so callers
                    // must handle null.
                    Console.Write(ex.ToString());
                }
                return default(T);
            }
        }
    }
}
