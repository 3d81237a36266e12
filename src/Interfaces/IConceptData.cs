using System.Text.Json.Serialization;

namespace UMUploadFormalizedData.Model.Models.Interfaces
{
    /// <summary>
    /// Concept reference given as a library number and an optional id; a null id is allowed.
    /// </summary>
    public interface IConceptData : IUMKBBelon<IConceptData>
    {
        /// <summary>
        /// Концепт либа
        /// </summary>
        [JsonIgnore]
        ushort ConceptLib { get; }

        /// <summary>
        /// Концепт Id
        /// </summary>
        [JsonIgnore]
        uint? ConceptId { get; }
    }
}
