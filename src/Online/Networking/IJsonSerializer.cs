using RestSharp.Deserializers;
using RestSharp.Serializers;

namespace quaviVio.Online.Networking
{
    /// <summary>
    /// One object that RestSharp uses both to write request bodies and to read responses.
    /// </summary>
    public interface IJsonSerializer : ISerializer, IDeserializer
    {
    }
}
