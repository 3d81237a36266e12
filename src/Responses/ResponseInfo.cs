/*
 * Holds one UploadBelonInfo per ulong key, plus one Alert.
 */
using System.Collections.Generic;
using UMKBRequests;

namespace UMUploadFormalizedData.Model.Models.Responses
{
    public class ResponseInfo
    {
        public Dictionary<ulong, UploadBelonInfo> Infos { get; set; } = new Dictionary<ulong, UploadBelonInfo>();

        public Alert Alert { get; set; }
    }
}
