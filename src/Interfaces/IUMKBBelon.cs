namespace UMUploadFormalizedData.Model.Models.Interfaces
{
    /// <summary>
    /// Value comparison by content, used in place of Equals.
    /// </summary>
    public interface IUMKBBelon<TBelon>
    {
        /// <summary>
        /// Провера на то, что объекты равны
        /// </summary>
        /// <param name="umkbBelon"></param>
        /// <returns></returns>
        bool IsEqualTo(TBelon umkbBelon);
    }
}
