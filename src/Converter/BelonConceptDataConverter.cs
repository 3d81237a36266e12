/*
 * Reads JSON for properties typed as IBelonConceptData and picks a concrete type from the object's
 * shape. An object with a FieldDatas array goes to ChangeBelonDataConverter.CheckChangeBelonData,
 * which yields an update record, a create record or null. Any other object becomes an
 * Extension.LibId, JSON null or a plain value gives null, and a non-empty array throws.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models.Converter
{
    public class BelonConceptDataConverter : JsonConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return FillBelon(JToken.Load(reader), serializer);
        }
        public static object FillBelon(JToken token, JsonSerializer serializer)
        {
            // The key is tried in only three spellings, so a casing such as FIELDDATAS counts as
            // absent and the object is read as a LibId.
            if (token.Type == JTokenType.Object)
            {
                JToken fieldDatasToken = token["FieldDatas"] ?? token["fieldDatas"] ?? token["fielddatas"];
                if (fieldDatasToken != null && fieldDatasToken.Type == JTokenType.Array)
                {
                    return ChangeBelonDataConverter.CheckChangeBelonData(token, serializer);
                }else
                {
                    return token.ToObject<Models.Extension.LibId>(serializer);
                }
            }
            // Primitive values and empty arrays have no children, so they map to null here, and
            // only an array with elements reaches the throw.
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

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(IBelonConceptData);
        }
    }
}
