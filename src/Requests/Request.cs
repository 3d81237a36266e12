/*
 * Upload request: a flag plus entities keyed by a ulong. IBelon has no members, so deserializing
 * needs converters to choose concrete types.
 */
using System.Collections.Generic;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models.Requests
{
    public class Request
    {
        /// <summary>
        /// Принудительно добавить спутниковые данные вместо синхрознизации
        /// </summary>
        public bool HardAddSatelliteDatas { get; set; }

        public Dictionary<ulong, IBelon> BelonDatas { get; set; } = new Dictionary<ulong, IBelon>();
    }
}
