using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Данные связанного понятия для удаления
/// </summary>
[System.Serializable]
[DataContract]
public class RemoveBindingBelonData : RemoveData, IBinding<IRemoveConceptData>, IUMKBBelon<RemoveBindingBelonData>
{
	/// <summary>
	/// Используется для связи с порождающим понятием
	/// </summary>
	[DataMember(Name = "belon")]
	public IRemoveConceptData Belon { get; set; }

	/// <summary>
	/// Режим
	/// </summary>
	[DataMember(Name = "mode")]
	public RemoveBelonDataMode Mode { get; set; } = RemoveBelonDataMode.RemoveBelonSatellitesEdges;

	/// <summary>
	/// Основной конструктор
	/// </summary>
	/// <param name="belon"></param>
	/// <param name="libId"></param>
	[JsonConstructor]
	[Newtonsoft.Json.JsonConstructor]
	public RemoveBindingBelonData(IRemoveConceptData belon, SMLite.Models.LibId? libId = null) { Belon = belon; LibId = libId; }

	/// <inheritdoc/>
	public bool IsEqualTo(RemoveBindingBelonData removeBindingBelonData)
	{
		// Only LibId is compared; Belon and Mode are ignored.
		return base.IsEqualTo(removeBindingBelonData);
	}
}
