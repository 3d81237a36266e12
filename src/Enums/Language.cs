namespace UMUploadFormalizedData.Model.Models.Enums
{
    /// <summary>
    /// Активные языкии
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// Русский
        /// </summary>
        RU,

        /// <summary>
        /// Английский
        /// </summary>
        EN,

        /// <summary>
        /// Латинский
        /// </summary>
        LA
    }
}
