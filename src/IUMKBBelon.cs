/*
 * Declares a generic contract for comparing an implementer with a TBelon value.
 */
namespace UMUploadFormalizedData.Model.Models
{
    public interface IUMKBBelon<TBelon>
    {
        /// <summary>
        /// Each implementer decides which fields count toward equality.
        /// </summary>
        bool IsEqualTo(TBelon gardeliaBelon);
    }
}
