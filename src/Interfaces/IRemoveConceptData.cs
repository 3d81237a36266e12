namespace UMUploadFormalizedData.Model.Models.Interfaces
{
    /// <summary>
    /// Concept that a removal binding links to: a concept given by its library and id.
    /// </summary>
    public interface IRemoveConceptData : IConceptData
    {
    }
}
