/*
 * Decides whether a changed-belon object is an update or a creation, and serves as the shared step
 * the belon and concept converters call once they find a FieldDatas array. An object whose LibId
 * is an object becomes UpdateBelonData, one whose Lib is an integer becomes CreateBelonData, and
 * any other object becomes null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace UMUploadFormalizedData.Model.Models.Converter
{
    public class ChangeBelonDataConverter : JsonConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return CheckChangeBelonData(JToken.Load(reader), serializer);
        }
        public static object CheckChangeBelonData(JToken token, JsonSerializer serializer)
        {

            if (token.Type == JTokenType.Object)
            {
                JToken libIdToken = token["LibId"] ?? token["libId"] ?? token["libid"];
                // LibId is tested first, so an object carrying both an object LibId and an integer
                // Lib is read as an update.
                if (libIdToken != null && libIdToken.Type == JTokenType.Object)
                {
                    return token.ToObject<UpdateBelonData>(serializer);
                }
                JToken libToken = token["Lib"] ?? token["lib"];
                // Lib must be a JSON integer, so "Lib": "3" or 3.0 fails this test and the object
                // maps to null.
                if (libToken != null && libToken.Type == JTokenType.Integer)
                {
                    return token.ToObject<CreateBelonData>(serializer);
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
            return objectType == typeof(ChangeBelonData);
        }

    }
}
