namespace UMUploadFormalizedData.Model.Models.Interfaces
{
    /// <summary>
    /// Concept that a binding links to: data of a concept to create or update, or a raw library and id.
    /// </summary>
    public interface IBelonConceptData : IConceptData
    {
    }
}
