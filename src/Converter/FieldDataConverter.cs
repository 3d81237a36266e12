/*
 * Reads polymorphic FieldData entries and picks a concrete field class from the Text key or from
 * the JSON type of Value. It never returns null: input that is not an object, or an object that
 * matches no rule, throws.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models.Converter
{
    public class FieldDataConverter : JsonConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken jObject = JToken.Load(reader);

            if (jObject.Type == JTokenType.Object)
            {
                JToken textToken = jObject["Text"] ?? jObject["text"];
                // Text is checked before Value and only for presence, so an entry with both keys
                // is always a DescriptionField, whatever Value holds.
                if (textToken != null)
                {
                    return jObject.ToObject<DescriptionField>(serializer);
                }

                JToken valueToken = jObject["Value"] ?? jObject["value"];
                if (valueToken != null && valueToken.Type == JTokenType.Object)
                {
                    return jObject.ToObject<ValueField>(serializer);
                }
                if (valueToken != null && valueToken.Type == JTokenType.String)
                {
                    return jObject.ToObject<VarCharField>(serializer);
                }
                // A Date token appears only when the reader parses date strings, which depends on
                // its DateParseHandling setting; otherwise a date string arrives as String and
                // becomes a VarCharField above.
                if (valueToken != null && valueToken.Type == JTokenType.Date)
                {
                    return jObject.ToObject<DateField>(serializer);
                }
                if (valueToken != null && valueToken.Type == JTokenType.Boolean)
                {
                    return jObject.ToObject<BooleanField>(serializer);
                }
                // Integers and decimals both become DoubleField, so 5 and 5.5 land here alike,
                // while a Value of null or an array matches no branch and reaches the throw.
                if (valueToken != null && (valueToken.Type == JTokenType.Float || valueToken.Type == JTokenType.Integer))
                {
                    return jObject.ToObject<DoubleField>(serializer);
                }
            }

            throw new JsonSerializationException("Unexpected JSON format encountered in FieldData: " + jObject.ToString());
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(FieldData);
        }
    }
}
