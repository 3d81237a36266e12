namespace UMUploadFormalizedData.Model.Models.Interfaces
{
    /// <summary>
    /// Binding of an entity, whatever its concept
    /// </summary>
    public interface IBinding
    {
    }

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
