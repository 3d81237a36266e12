using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Данные для удаления
/// </summary>
[System.Serializable]
[DataContract]
public class RemoveBelonData : RemoveData, IBelon<RemoveBindingBelonData>, IRemoveConceptData, IUMKBBelon<RemoveBelonData>
{
	/// <summary>
	/// Библиотека
	/// </summary>
	[JsonIgnore]
	[Newtonsoft.Json.JsonIgnore]
	public ushort ConceptLib => LibId.Lib;

	/// <summary>
	/// Id
	/// </summary>
	[JsonIgnore]
	[Newtonsoft.Json.JsonIgnore]
	public uint? ConceptId => LibId.Id;

	/// <summary>
	/// Используется для связи с понятиями
	/// </summary>
	[DataMember(Name = "bindingBelonDatas")]
	public List<RemoveBindingBelonData> BindingBelonDatas { get; set; } = new();

	/// <summary>
	/// Режим
	/// </summary>
	[DataMember(Name = "mode")]
	public RemoveBelonDataMode Mode { get; set; } = RemoveBelonDataMode.RemoveBelonSatellitesEdges;
	/// <summary>
	/// Основной конструктор
	/// </summary>
	/// <param name="libId"></param>
	[JsonConstructor]
	[Newtonsoft.Json.JsonConstructor]
	public RemoveBelonData(SMLite.Models.LibId libId) { LibId = libId; }

	/// <inheritdoc/>
	public bool IsEqualTo(RemoveBelonData removeBelonData)
	{
		// The identity check is repeated here and then extended with the linked concepts, whose
		// counts must match.
		if (LibId.Lib == removeBelonData.LibId.Lib && LibId.Id == removeBelonData.LibId.Id && BindingBelonDatas.Count == removeBelonData.BindingBelonDatas.Count)
		{
			// Both empty gives true.
			if(BindingBelonDatas.Count > 0 && removeBelonData.BindingBelonDatas.Count > 0)
			{
				var arr = new bool[BindingBelonDatas.Count];
				for (int i = 0; i < BindingBelonDatas.Count; i++)
				{
					foreach (var removeBindingBelonData in removeBelonData.BindingBelonDatas)
						if (BindingBelonDatas[i].Belon.IsEqualTo(removeBindingBelonData.Belon))
							arr[i] = true;
				}
				// Every own link must point to a concept equal to one of the other side's links.
				return !arr.Where(x => x == false).Any();
			}
			else if (BindingBelonDatas.Count == 0 && removeBelonData.BindingBelonDatas.Count == 0) return true;
			// Not reached, as the counts already match.
			return false;

		}
		return false;
	}

	/// <inheritdoc/>
	public bool IsEqualTo(IConceptData umkbBelon)
	{
		// Calls the base comparison, which checks LibId only, so binding lists are not compared
		// through this overload.
		return umkbBelon is RemoveBelonData removeSatelliteData && base.IsEqualTo(removeSatelliteData);
	}
}
