/*
 * Result of a fields query: a list of FieldsUMKB for each ulong key, plus an Alert taken from the
 * UMKBCoreAPI responses namespace.
 */
using System.Collections.Generic;
using UMKBCoreAPI.Models.Api.Ancestors;
using UMKBCoreAPI.Models.Api.Requests.Shared;
using UMUploadFormalizedData.Model.Models.Extension;

namespace UMUploadFormalizedData.Model.Models.Responses
{
    public class ResponseGetModelingFields
    {
        public Dictionary<ulong, List<FieldsUMKB>> Fields { get; set; } = new Dictionary<ulong, List<FieldsUMKB>>();

        public UMKBCoreAPI.Models.Api.Responses.Alert Alert { get; set; }
    }
}
