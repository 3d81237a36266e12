/*
 * Reads JSON for properties typed as IBinding and picks one of three binding records from the keys
 * the object carries. With a FieldDatas array it becomes an UpdateBindingBelonData when a LibId is
 * present and a BindingBelonData when not. Without that array it becomes a RemoveBindingBelonData.
 * Unlike the belon converters, it never calls ChangeBelonDataConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models.Converter
{
    public class BindingConverter : JsonConverter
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
                    JToken libIdToken = token["LibId"] ?? token["libId"] ?? token["libid"];
                    // Only the presence of LibId counts here, not its type, so even "LibId": null
                    // selects the update record, because the indexer returns a JSON null token
                    // rather than a missing one.
                    if (libIdToken != null)
                    {
                        return token.ToObject<UpdateBindingBelonData>(serializer);
                    }
                    else
                    {
                        return token.ToObject<BindingBelonData>(serializer);
                    }
                }
                else
                {
                    return token.ToObject<RemoveBindingBelonData>(serializer);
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
            return objectType == typeof(IBinding);
        }

    }
}
