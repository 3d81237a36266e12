/*
 * Parent link of a concept, pairing the linked concept with the upload mode for that link;
 * ChangeBelonData holds one as its Parrent.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
#pragma warning disable CA1052 // Типы значений Static не являются статическими
/// <summary>
/// Не названия
/// </summary>
[System.Serializable]
[DataContract]
public class DirectLink
{
	/// <summary>
	/// This is declared nullable, although the constructor takes a non-nullable concept and assigns
	/// it as given.
	/// </summary>
	[DataMember(Name = "belon")]
	public IConceptData? Belon { get; set; }

	[DataMember(Name = "mode")]
	public DirectLinkUploadMode Mode { get; set; }

	#region Конструкторы

	/// <summary>
	/// Осноной конструктор
	/// </summary>
	/// <param name="belon"></param>
	/// <param name="mode"></param>
	[JsonConstructor]
	[Newtonsoft.Json.JsonConstructor]
	public DirectLink(IConceptData belon, DirectLinkUploadMode mode)
	{
		Belon = belon;
		Mode = mode;
	}
	#endregion
}
#pragma warning restore CA1052 // Типы значений Static не являются статическими
