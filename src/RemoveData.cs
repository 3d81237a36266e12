using System.Runtime.Serialization;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Данные для удаления
/// </summary>
[System.Serializable]
[DataContract]
public abstract class RemoveData : IUMKBBelon<RemoveData>
{
	/// <summary>
	/// Используется для связи с понятиями
	/// </summary>
	[DataMember(Name = "libId")]
	public SMLite.Models.LibId LibId { get; set; }

	/// <summary>
	/// Проверяет на эквивалентность
	/// </summary>
	/// <param name="removeData"></param>
	/// <returns></returns>
	public bool IsEqualTo(RemoveData removeData)
	{
		// RemoveBindingBelonData allows a null LibId, which equals only another null LibId.
		return LibId?.Lib == removeData.LibId?.Lib && LibId?.Id == removeData.LibId?.Id;
	}
}
