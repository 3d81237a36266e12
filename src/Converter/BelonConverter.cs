/*
 * Reads JSON for properties typed as IBelon by inspecting the object's keys. A FieldDatas array
 * routes to ChangeBelonDataConverter for an update or create record. Without one, a LibId that is
 * itself an object yields a RemoveBelonData, and any other object yields null rather than an
 * error.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace UMUploadFormalizedData.Model.Models.Converter
{
    public class BelonConverter : JsonConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return FillBelon(JToken.Load(reader), serializer);
        }
        public static object FillBelon(JToken token, JsonSerializer serializer)
        {

            if (token.Type == JTokenType.Object)
            {
                JToken fieldDatasToken = token["FieldDatas"] ?? token["fieldDatas"] ?? token["fielddatas"];
                if (fieldDatasToken != null && fieldDatasToken.Type == JTokenType.Array)
                {
                    return ChangeBelonDataConverter.CheckChangeBelonData(token, serializer);
                }
                // This is reached only when there is no FieldDatas array, so an object holding
                // both keys is never read as a removal, and a LibId given as a number or string
                // also fails this test.
                JToken libIdToken = token["LibId"] ?? token["libId"] ?? token["libid"];
                if (libIdToken != null && libIdToken.Type == JTokenType.Object)
                {
                    return token.ToObject<RemoveBelonData>(serializer);
                }
                else
                {
                    return null;
                }
            }
            // JSON null and plain values have no children and give null, and only a non-empty
            // array reaches the throw.
            if (!token.HasValues)
            {
                return null;
            }
            throw new JsonSerializationException("Unexpected JSON format encountered in MaterialArrayConverter: " + token.ToString());
        }
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override bool CanWrite => false;

        /// <summary>
        /// Only the exact interface matches, so ToObject on a concrete type does not pick
        /// this converter again through CanConvert.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Interfaces.IBelon);
        }

    }
}
