/*
 * Reads JSON for properties typed as IRemoveConceptData with the same branching as
 * BelonConceptDataConverter. An object with a FieldDatas array goes to ChangeBelonDataConverter
 * and any other object becomes an Extension.LibId. JSON null or a plain value gives null, and a
 * non-empty array throws.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models.Converter
{
    public class RemoveBelonConceptDataConverter : JsonConverter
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
                // A FieldDatas key holding anything other than an array, such as null or an
                // object, falls through to the LibId branch.
                if (fieldDatasToken != null && fieldDatasToken.Type == JTokenType.Array)
                {
                    return ChangeBelonDataConverter.CheckChangeBelonData(token, serializer);
                }
                else
                {
                    // No key is checked on this path, so any object without a FieldDatas array,
                    // even an empty {}, is deserialized as a LibId.
                    return token.ToObject<Models.Extension.LibId>(serializer);
                }
            }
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
            return objectType == typeof(IRemoveConceptData);
        }
    }
}
