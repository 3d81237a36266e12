using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Данные поля
/// </summary>
[System.Serializable]
[DataContract]
public abstract class FieldData : IUMKBBelon<FieldData>
{
	/// <summary>
	/// ULong Id
	/// </summary>
	[DataMember(Name = "uLongId")]
	public ulong? ULongId { get; set; }

	/// <summary>
	/// Код поля
	/// </summary>
	[DataMember(Name = "code")]
	public string? Code { get; set; }

	/// <summary>
	/// Режим
	/// </summary>
	public abstract BelonDataMode Mode { get; set; }

	/// <summary>
	/// Проверяет на эквивалентность
	/// </summary>
	/// <param name="fieldData"></param>
	/// <returns></returns>
	public bool IsEqualTo(FieldData fieldData)
	{
		// Only code and ULongId are compared; Mode and any typed value are ignored at this level.
		return fieldData.Code == Code && fieldData.ULongId == ULongId;
	}
}
