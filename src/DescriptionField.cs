using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Описание
/// </summary>
[System.Serializable]
[DataContract]
public class DescriptionField : FieldData
{
	/// <summary>
	/// Текст
	/// </summary>
	[DataMember(Name = "text")]
	public string? Text { get; set; }

	/// <summary>
	/// Mode is set only from the constructor argument.
	/// </summary>
	[DataMember(Name = "mode")]
	public override BelonDataMode Mode { get; set; }

	/// <summary>
	/// Определит, равны ли поля
	/// </summary>
	/// <param name="descriptionField"></param>
	/// <returns></returns>
	public bool IsEqualTo(DescriptionField descriptionField)
	{
		// The base class compares code and id only; Text is compared here as an exact,
		// case-sensitive string.
		return base.IsEqualTo(descriptionField) && Text == descriptionField.Text;
	}

	/// <summary>
	/// Основной конструктор
	/// </summary>
	/// <param name="text"></param>
	/// <param name="mode"></param>
	[JsonConstructor]
	[Newtonsoft.Json.JsonConstructor]
	public DescriptionField(string text, BelonDataMode mode)
	{
		// Text may later be set to null through the property even though the constructor takes a
		// non-null string.
		Text = text;
		Mode = mode;
	}
}
