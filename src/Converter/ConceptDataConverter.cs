/*
 * Reads JSON for properties typed as IConceptData by checking keys in a fixed order, with the
 * first match winning. A FieldDatas array goes to ChangeBelonDataConverter, an object LibId gives
 * RemoveBelonData, an integer Lib gives Extension.LibId, and an object matching none of these
 * gives null. Outside the FieldDatas path, an integer Lib maps to a LibId rather than to a
 * creation record.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models.Converter
{
    public class ConceptDataConverter : JsonConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return FillConceptData(JToken.Load(reader), serializer);
        }
        public static object FillConceptData(JToken token, JsonSerializer serializer)
        {
            if (token.Type == JTokenType.Object)
            {
                JToken fieldDatasToken = token["FieldDatas"] ?? token["fieldDatas"] ?? token["fielddatas"];
                if (fieldDatasToken != null && fieldDatasToken.Type == JTokenType.Array)
                {
                    return ChangeBelonDataConverter.CheckChangeBelonData(token, serializer);
                }
                JToken libIdToken = token["LibId"] ?? token["libId"] ?? token["libid"];
                if (libIdToken != null && libIdToken.Type == JTokenType.Object)
                {
                    return token.ToObject<RemoveBelonData>(serializer);
                }
                JToken libToken = token["Lib"] ?? token["lib"];
                // For example, {"Lib": 7} has no FieldDatas array and no object LibId, so it lands
                // here and becomes a LibId, while {"Lib": 7, "FieldDatas": []} became a
                // CreateBelonData above.
                if (libToken != null && libToken.Type == JTokenType.Integer)
                {
                    return token.ToObject<Models.Extension.LibId>(serializer);
                }
                return null;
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
            return objectType == typeof(IConceptData);
        }
    }
}
