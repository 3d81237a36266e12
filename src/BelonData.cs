/*
 * Abstract base for concept data with a code and a list of field entries, and an equality test
 * that the derived concept types build on through base.IsEqualTo.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Данные, которые описывают модель понятия
/// </summary>
[System.Serializable]
[DataContract]
public abstract class BelonData : IUMKBBelon<BelonData>
{
	[DataMember(Name = "mode")]
	public abstract BelonDataMode Mode { get; set; }

	/// <summary>
	/// Код
	/// </summary>
	[DataMember(Name = "code")]
	public string? Code { get; set; }

	/// <summary>
	/// Данные полей
	/// </summary>
	[DataMember(Name = "fieldDatas")]
	public List<FieldData> FieldDatas { get; set; } = new();

	/// <summary>
	/// Равны ли элементы
	/// </summary>
	/// <param name="belonData">Данные для сравнения</param>
	/// <returns></returns>
	public bool IsEqualTo(BelonData belonData)
	{
		// Codes are compared as strings, so two null codes count as equal.
		if (belonData.Code != Code) return false;
		if (belonData.FieldDatas.Count != FieldDatas.Count) return false;
		if (FieldDatas.Count > 0 && belonData.FieldDatas.Count > 0)
		{
			var arr = new bool[FieldDatas.Count];

			for (int i = 0; i < FieldDatas.Count; i++)
			{
				// Each entry here must find some entry in the other list that matches by Code and
				// ULongId. The FieldData overload is chosen here, so field values are not
				// compared.
				foreach (var fieldData in belonData.FieldDatas)
					if (FieldDatas[i].IsEqualTo(fieldData))
					{
						arr[i] = true;
						break;
					}
			}
			// This is true only when every slot was set.
			return !arr.Where(x => x == false).Any();
		}
		else if (FieldDatas.Count == 0 && belonData.FieldDatas.Count == 0) return true;
		return false;
	}
}
