/*
 * Supplies the Newtonsoft converters for deserializing a request. Each call builds a new array, so
 * callers may change it freely, and Newtonsoft uses the first listed converter whose CanConvert
 * accepts a type.
 */
using Newtonsoft.Json;
using System;

namespace UMUploadFormalizedData.Model.Models.Converter
{
    public class JsonConvertManager
    {
        public static JsonConverter[] GetJsonConvertsForDeserializeRequest() =>
            new JsonConverter[]
            {
                new BelonConverter(),
                new ConceptDataConverter(),
                new BelonConceptDataConverter(),
                new RemoveBelonConceptDataConverter(),
                new ChangeBelonDataConverter(),
                new BindingConverter(),
                new FieldDataConverter(),
            };
    }
}
