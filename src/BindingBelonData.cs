using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Связанные данные понятия
/// </summary>
[System.Serializable]
[DataContract]
public class BindingBelonData : BelonData, IBinding<IBelonConceptData>
{
	/// <summary>
	/// Используется для связи с порождающим понятием
	/// </summary>
	[DataMember(Name = "belon")]
	public IBelonConceptData Belon { get; set; }

	/// <summary>
	/// Библиотека
	/// </summary>
	[DataMember(Name = "lib")]
	public virtual ushort? Lib { get; set; }

	/// <summary>
	/// Режим
	/// </summary>
	[DataMember(Name = "mode")]
	override public BelonDataMode Mode { get; set; }

	/// <summary>
	/// Действие
	/// </summary>
	[DataMember(Name = "action")]
	public ActionMode Action { get; set; }

	/// <summary>
	/// Вес
	/// </summary>
	[DataMember(Name = "valueA")]
	public double? ValueA { get; set; }

	/// <summary>
	/// Сила
	/// </summary>
	[DataMember(Name = "valueB")]
	public double? ValueB { get; set; }

	/// <summary>
	/// Сила
	/// </summary>
	[DataMember(Name = "valueC")]
	public double? ValueC { get; set; }

	/// <summary>
	/// Сила
	/// </summary>
	[DataMember(Name = "valueD")]
	public double? ValueD { get; set; }

	/// <summary>
	/// Связанные данные
	/// </summary>
	[DataMember(Name = "bindingBelonDatas")]
	public List<BindingBelonData> BindingBelonDatas { get; set; } = new();

	/// <summary>
	/// Основной конструктор
	/// </summary>
	/// <param name="belon"></param>
	/// <param name="lib"></param>
	[JsonConstructor]
	[Newtonsoft.Json.JsonConstructor]
	public BindingBelonData(IBelonConceptData belon, ushort? lib = null)
	{
		// Belon is set before Mode is chosen because the choice depends on what kind of concept it
		// is.
		Belon = belon;
		Lib = lib;
		// A created concept with no id has no existing record to match, so it gets Hard mode;
		// every other case, including update or non-create concepts, falls through to the default
		// below.
		if (Belon is CreateBelonData createBelonData)
		{
			if (!createBelonData.Id.HasValue)
			{
				Mode = BelonDataMode.Hard;
				return;
			}
		}
		// Default for concepts with a known id or of any other type.
		Mode = BelonDataMode.CreateIfNotExistDublicateSatelliteDatas;
	}
}
