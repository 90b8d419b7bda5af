/*
 * Adapts a Newtonsoft JsonSerializer to RestSharp's serializer interface so request bodies and
 * response bodies go through Newtonsoft. The constructor configures the serializer it is given,
 * changing that same object: null properties are left out of the output and dates use a fixed
 * millisecond format.
 */
using Newtonsoft.Json;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using System.IO;

namespace quaviVio.Online.Networking
{
    public class NewtonsoftJsonSerializer : IJsonSerializer
    {
        private JsonSerializer serializer;

        public NewtonsoftJsonSerializer(JsonSerializer serializer)
        {
            this.serializer = serializer;
            this.serializer.NullValueHandling = NullValueHandling.Ignore;
            // The Z is quoted as a literal, so each DateTime is written from its stored value
            // followed by Z, with no conversion to UTC.
            this.serializer.DateFormatString = "yyyy-MM-dd'T'HH:mm:ss.fff'Z'";
        }

        /// <summary>
        /// The setter discards its value, so the content type stays application/json.
        /// </summary>
        public string ContentType { get { return "application/json"; } set { } }
        public string DateFormat { get; set; }
        public string Namespace { get; set; }
        public string RootElement { get; set; }

        public string Serialize(object obj)
        {
            using (var stringWriter = new StringWriter())
            using (var jsonTextWriter = new JsonTextWriter(stringWriter))
            {
                serializer.Serialize(jsonTextWriter, obj);

                return stringWriter.ToString();
            }
        }

        /// <summary>
        /// Reads the whole response body as text and maps JSON keys onto the matching properties of
        /// T.
        /// </summary>
        public T Deserialize<T>(RestSharp.IRestResponse response)
        {
            using (var stringReader = new StringReader(response.Content))
            using (var jsonReader = new JsonTextReader(stringReader))
            {
                return serializer.Deserialize<T>(jsonReader);
            }
        }

        /// <summary>
        /// Each read builds a new serializer and wrapper, and the constructor then adds the date
        /// format.
        /// </summary>
        public static NewtonsoftJsonSerializer Default
        {
            get
            {
                return new NewtonsoftJsonSerializer(new JsonSerializer()
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
            }
        }
    }
}
