namespace UMUploadFormalizedData.Model.Models.Interfaces
{
    /// <summary>
    /// Binding that refers to one typed concept.
    /// </summary>
    public interface IBinding<TConceptData> : IBinding
        where TConceptData : IConceptData
    {
        /// <summary>
        /// Принираемый Концепт
        /// </summary>
        TConceptData Belon { get; set; }
    }
}
