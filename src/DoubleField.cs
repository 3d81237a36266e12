using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Поле типа double
/// </summary>
[System.Serializable]
[DataContract]
public class DoubleField : FieldData<double>
{
	/// <summary>
	/// Mode is set only from the constructor argument.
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
	public DoubleField(double value, BelonDataMode mode)
	{
		// Values are compared later with double.Equals, so NaN matches NaN and 0.1+0.2 does not
		// match 0.3.
		Value = value;
		Mode = mode;
	}
}
