namespace UMUploadFormalizedData.Model.Models.Enums
{
    /// <summary>
    /// Как создавать и загружать сущность?
    /// </summary>
    public enum BelonDataMode
    {
        /// <summary>
        /// Сделать все принудительно
        /// </summary>
        Hard = 0,

        /// <summary>
        /// Если cущность существует, не сделать ничего
        /// </summary>
        NotCreateIfExist = 1,

        /// <summary>
        /// Создавать новую, если такая существует со спутником идентичным переданному вторично
        /// </summary>
        CreateIfNotExistDublicateSatelliteDatas = 2,

        /// <summary>
        /// Обновить и заменить все спутники
        /// </summary>
        UpdateAndReplaceSatelliteDatas = 3,

        /// <summary>
        /// Создать или заменить существующую с переданным Id
        /// </summary>
        CreateOrReplace = 4,
    }
}
