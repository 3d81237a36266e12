using System;
using System.IO;
using Newtonsoft.Json;
using UMUploadFormalizedData.Model.Models.Converter;
using UMUploadFormalizedData.Model.Models.Requests;

// Reads the request file named by the first argument and shows what each entity became.
var request = JsonConvert.DeserializeObject<Request>(File.ReadAllText(args[0]), JsonConvertManager.GetJsonConvertsForDeserializeRequest());
var settings = new JsonSerializerSettings { Formatting = Formatting.Indented, TypeNameHandling = TypeNameHandling.Objects };
foreach (var (key, belon) in request.BelonDatas)
{
    Console.WriteLine($"{key}: {belon?.GetType().Name ?? "null"}");
    Console.WriteLine(JsonConvert.SerializeObject(belon, settings));
}
