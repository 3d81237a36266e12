/*
 * Field entry whose value is a reference to another concept, with the mode for the field set at
 * construction.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Не названия
/// </summary>
[System.Serializable]
[DataContract]
public class DirectLinkField : FieldData<IConceptData>
{
	[DataMember(Name = "mode")]
	public override BelonDataMode Mode { get; set; }

	#region Конструкторы

	/// <summary>
	/// Осноной конструктор
	/// </summary>
	/// <param name="value"></param>
	/// <param name="mode"></param>
	[JsonConstructor]
	[Newtonsoft.Json.JsonConstructor]
	public DirectLinkField(IConceptData value, BelonDataMode mode)
	{
		// When BelonData compares its fields, Value is not looked at; only Code and ULongId count.
		Value = value;
		Mode = mode;
	}
	#endregion
}
