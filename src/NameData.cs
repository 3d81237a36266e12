using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Название
/// </summary>
[System.Serializable]
[DataContract]
public class NameData : IUMKBBelon<NameData>
{
	/// <summary>
	/// Текст
	/// </summary>
	[DataMember(Name = "value")]
	public string Value { get; set; }

	/// <summary>
	/// Weight takes part in comparison, so the same text with a different weight is a different
	/// name.
	/// </summary>
	[DataMember(Name = "weight")]
	public double? Weight { get; set; }

	/// <summary>
	/// Язык
	/// </summary>
	[DataMember(Name = "language")]
	public Language Language { get; set; }

	/// <summary>
	/// Режим
	/// </summary>
	[DataMember(Name = "mode")]
	public BelonDataMode Mode { get; set; }

	/// <summary>
	/// Проверяет на эквивалентность
	/// </summary>
	/// <param name="nameData"></param>
	/// <returns></returns>
	public bool IsEqualTo(NameData nameData)
	{
		// Language and Mode are not compared, so the same text in two languages counts as equal.
		return nameData.Value == Value && nameData.Weight == Weight;
	}

	/// <summary>
	/// Основной конструктор
	/// </summary>
	/// <param name="value"></param>
	/// <param name="mode"></param>
	[JsonConstructor]
	[Newtonsoft.Json.JsonConstructor]
	public NameData(string value, BelonDataMode mode)
	{
		// The text is stored as given; no trimming or case folding.
		Value = value;
		Mode = mode;
		// Every name starts as Russian; to use another language, set Language after construction.
		Language = Language.RU;
	}
}
