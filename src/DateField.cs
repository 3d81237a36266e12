using System;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Поле типа Date
/// </summary>
[System.Serializable]
[DataContract]
public class DateField : FieldData<DateTime>
{
	/// <summary>
	/// Mode is given in the constructor, as with the other typed fields.
	/// </summary>
	[DataMember(Name = "mode")]
	public override BelonDataMode Mode { get; set; }

	/// <summary>
	/// Основной конструктор
	/// </summary>
	/// <param name="value"></param>
	/// <param name="mode"></param>
	[JsonConstructor]
	[Newtonsoft.Json.JsonConstructor]
	public DateField(DateTime value, BelonDataMode mode)
	{
		// The value is stored as given; Kind and time zone are not normalized.
		Value = value;
		Mode = mode;
	}
}
