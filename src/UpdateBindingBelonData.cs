/*
 * Linked concept data for an update, where the library is stored in a LibId and Lib is a view over
 * it.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Обновляемые связанные данные понятия
/// </summary>
[System.Serializable]
[DataContract]
public class UpdateBindingBelonData : BindingBelonData
{
	[DataMember(Name = "lib")]
	public override ushort? Lib
	{
		get => LibId.Lib;
		// The base constructor assigns Lib before LibId is set, so the setter skips a null LibId
		// instead of writing through.
		set { if (LibId is not null) LibId.Lib = value.Value; }
	}

	[DataMember(Name = "libId")]
	public SMLite.Models.LibId LibId { get; set; }

	/// <summary>
	/// Основной конструктор
	/// </summary>
	/// <param name="belon"></param>
	/// <param name="libId"></param>
	[JsonConstructor]
	[Newtonsoft.Json.JsonConstructor]
	public UpdateBindingBelonData(IBelonConceptData belon, SMLite.Models.LibId libId) : base(belon, libId.Lib)
	{
		Belon = belon;
		LibId = libId;
	}
}
