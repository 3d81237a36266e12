using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Поле типа bool
/// </summary>
[System.Serializable]
[DataContract]
public class BooleanField : FieldData<bool>
{
	/// <summary>
	/// Mode is given in the constructor, so deserialized fields keep the mode that was sent.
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
	public BooleanField(bool value, BelonDataMode mode)
	{
		// Both values come straight from the constructor arguments, with no checks.
		Value = value;
		Mode = mode;
	}
}
