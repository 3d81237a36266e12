/*
 * Concept key made of a library number and an Id, built on the aliased SMLite LibId. Two keys are
 * equal when both Lib and Id match. It also serves as concept data through the ConceptLib and
 * ConceptId views.
 */
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Interfaces;
using BelonId = SMLite.Models.LibId;

namespace UMUploadFormalizedData.Model.Models.Extension
{
    /// <summary>
    /// Концепт в сыром представлении
    /// </summary>
    public class LibId : BelonId, IUMKBBelon<LibId>, IBelonConceptData, IRemoveConceptData
    {
        /// <summary>
        /// Сравнение
        /// </summary>
        /// <param name="libId"></param>
        /// <returns></returns>
        public bool IsEqualTo(LibId libId) => Lib == libId.Lib && Id == libId.Id;

        /// <summary>
        /// Сравнение
        /// </summary>
        /// <param name="conceptData"></param>
        /// <returns></returns>
        public bool IsEqualTo(IConceptData conceptData)
        {
            // Any other IConceptData implementation is never equal, even when its library and Id
            // match.
            if (conceptData is LibId id)
                return this.IsEqualTo(id);
            return false;
        }

        /// <summary>
        /// Both JSON libraries ignore these views, so Lib and Id are written only once, under their
        /// base names.
        /// </summary>
        [JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public ushort ConceptLib => this.Lib;

        [JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public uint? ConceptId => this.Id;
    }
}
