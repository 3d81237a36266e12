/*
 * Data for a concept to create in a given library, optionally with a fixed id and level. The
 * constructor picks the mode from whether an id is given. The equality test adds library, level
 * and id to the inherited check and uses a name check that also accepts a one-to-many overlap.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Данные создаваемого понятия
/// </summary>
[System.Serializable]
[DataContract]
public class CreateBelonData : ChangeBelonData, IUMKBBelon<CreateBelonData>
{
	/// <summary>
	/// Библиотека
	/// </summary>
	[DataMember(Name = "lib")]
	public ushort Lib { get; set; }

	/// <summary>
	/// Уровень
	/// </summary>
	[DataMember(Name = "level")]
	public uint? Level { get; set; }

	/// <summary>
	/// Id
	/// </summary>
	[DataMember(Name = "id")]
	public uint? Id { get; set; }

	private bool CreateBelonNamesCheck(ChangeBelonData changeBelonData)
	{
		if (Names.Count == changeBelonData.Names.Count)
		{
			bool result = false;
			if (Names.Count > 0 && changeBelonData.Names.Count > 0)
			{
				var arr = new bool[Names.Count];

				for (int i = 0; i < Names.Count; i++)
				{
					foreach (var name in changeBelonData.Names)
						if (Names[i].IsEqualTo(name))
							arr[i] = true;
				}

				result = !arr.Where(x => x == false).Any();
			}
			else if (Names.Count == 0 && changeBelonData.Names.Count == 0) result = true;
			return result;
		}


		// When one side has exactly one name and the other has several, one shared name is enough.
		// For example, {A} against {A, B} gives true, while {C} against {A, B} gives false.
		if ((Names.Count == 1 && changeBelonData.Names.Count > 1) || (Names.Count > 1 && changeBelonData.Names.Count == 1))
		{
			var arr = new bool[Names.Count];

			for (int i = 0; i < Names.Count; i++)
			{
				foreach (var name in changeBelonData.Names)
					if (Names[i].IsEqualTo(name))
						arr[i] = true;
			}
			if (arr.Where(x => x).Any()) return true;
			return false;
		}
		// Any other difference in length, such as two names against three or none against one, is
		// unequal.
		return false;
	}

	[JsonIgnore]
	[Newtonsoft.Json.JsonIgnore]
	public override ushort ConceptLib => Lib;


	[JsonIgnore]
	[Newtonsoft.Json.JsonIgnore]
	public override uint? ConceptId => Id;

	/// <summary>
	/// Проверка имен
	/// </summary>
	protected override System.Func<ChangeBelonData, bool> ChieldNameCheck { get => CreateBelonNamesCheck; }

	[DataMember(Name = "mode")]
	public override BelonDataMode Mode { get; set; }
	/// <summary>
	/// Here base.IsEqualTo resolves to the ChangeBelonData overload, so codes, fields, names and
	/// links are checked before Lib, Level and Id.
	/// </summary>
	public bool IsEqualTo(CreateBelonData createBelonData)
	{
		if (base.IsEqualTo(createBelonData) && Lib == createBelonData.Lib)
		{
			if (Level == createBelonData.Level && Id == createBelonData.Id) return true;
		}
		return false;
	}

	/// <summary>
	/// Основной конструктор
	/// </summary>
	/// <param name="lib"></param>
	/// <param name="id"></param>
	/// <param name="level"></param>
	[JsonConstructor]
	[Newtonsoft.Json.JsonConstructor]
	public CreateBelonData(ushort lib, uint? id, uint? level) : base()
	{
		Lib = lib;
		Id = id;
		Level = level;

		// With an id the concept is created or replaced; without one the mode is Hard.
		Mode = id.HasValue ? BelonDataMode.CreateOrReplace : BelonDataMode.Hard;
	}

}
