/*
 * Upload result: one ResponseModeling report per ulong key, plus one Alert.
 */
using SMCore.Global.Models;
using System.Collections.Generic;

namespace UMUploadFormalizedData.Model.Models.Responses
{
    public class Response
    {
        public Dictionary<ulong, ResponseModeling> Reports { get; set; } = new Dictionary<ulong, ResponseModeling>();

        public Alert Alert { get; set; }
    }
}
