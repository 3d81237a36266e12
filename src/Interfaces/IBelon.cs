using System.Collections.Generic;

namespace UMUploadFormalizedData.Model.Models.Interfaces
{
    /// <summary>
    /// Entity of an upload request, whatever its bindings
    /// </summary>
    public interface IBelon
    {
    }

    /// <summary>
    /// Entity that carries a typed list of satellite bindings.
    /// </summary>
    public interface IBelon<TBinding> : IBelon
        where TBinding : IBinding
    {
        /// <summary>
        /// Спутниковые датасы
        /// </summary>
        List<TBinding> BindingBelonDatas { get; set; }
    }
}
