/*
 * Value pair of a Service and its Status, both held as settable properties.
 */
using System.Net.Http;
using System.Runtime.Serialization.Json;
using TE3BaseLibraries.Enums.Root;

namespace TE3BaseLibraries.Butler
{
    public struct ServiceNotifier
    {
        public Service Service { get; set; }
        public Status Status { get; set; }
    }
}
