using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Данные, для обновления понятия
/// </summary>
[System.Serializable]
[DataContract]
public class UpdateBelonData : ChangeBelonData, IBelon<IBinding>, IRemoveConceptData
{
	/// <summary>
	/// Используется для связи с порождающим понятием
	/// </summary>
	[DataMember(Name = "libId")]
	public SMLite.Models.LibId LibId { get; set; }

	/// <summary>
	/// Библиотека
	/// </summary>
	[JsonIgnore]
	[Newtonsoft.Json.JsonIgnore]
	public override ushort ConceptLib => LibId.Lib;

	/// <summary>
	/// Id
	/// </summary>
	[JsonIgnore]
	[Newtonsoft.Json.JsonIgnore]
	public override uint? ConceptId => LibId.Id;


	/// <summary>
	/// Действие
	/// </summary>
	[DataMember(Name = "action")]
	public ActionMode Action { get; set; }

	/// <summary>
	/// The constructor sets Mode, and it can be changed afterwards.
	/// </summary>
	[DataMember(Name = "mode")]
	override public BelonDataMode Mode { get; set; }

	/// <summary>
	/// Связанные данные
	/// </summary>
	[DataMember(Name = "bindingBelonDatas")]
	new public List<IBinding> BindingBelonDatas { get; set; } = new();

	/// <summary>
	/// Основной конструтор
	/// </summary>
	/// <param name="libId"></param>
	[JsonConstructor]
	[Newtonsoft.Json.JsonConstructor]
	public UpdateBelonData(SMLite.Models.LibId libId)
	{
		// LibId is both the identity and the source of ConceptLib and ConceptId.
		LibId = libId;
		// Updates replace satellite data by default.
		Mode = BelonDataMode.UpdateAndReplaceSatelliteDatas;
	}
}
