namespace UMUploadFormalizedData.Model.Models.Enums
{
    /// <summary>
    /// Тип загрузки точечной связи
    /// </summary>
    public enum DirectLinkUploadMode
    {
        /// <summary>
        /// Whether a direct link is added or removed.
        /// </summary>
        Add,

        Remove
    }
}
