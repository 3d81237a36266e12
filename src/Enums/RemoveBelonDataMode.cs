namespace UMUploadFormalizedData.Model.Models.Enums
{
    /// <summary>
    /// Модификации для удаления данных
    /// </summary>
    public enum RemoveBelonDataMode
    {
        /// <summary>
        ///  Только belon
        /// </summary>
        RemoveOnlyBelon,

        /// <summary>
        /// Belon и спутниковые datas
        /// </summary>
        RemoveBelonAndSatelliteDatas,

        /// <summary>
        /// Belon, спутниковые datas, спутниковые connect_edges
        /// </summary>
        RemoveBelonSatellitesEdges,

        /// <summary>
        /// Belon, спутниковые datas, спутниковые connect_edges и щетим по ним
        /// </summary>
        RemoveBelonSatellitesEdgesChields,
    }
}
