/*
 * Abstract base for data that creates or updates a concept. It adds a parent link, names and
 * linked concepts to the code and fields of BelonData. IsEqualTo chains three checks: the base
 * check, a name check that subclasses may swap through ChieldNameCheck, and a match of linked
 * concepts by their Belon. ConceptLib and ConceptId are left to subclasses and kept out of
 * serialization.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Данные, которые описывают состояние понятия
/// </summary>
[System.Serializable]
[DataContract]
public abstract class ChangeBelonData : BelonData, IBelon<BindingBelonData>, IBelonConceptData, IUMKBBelon<ChangeBelonData>
{
	/// <summary>
	/// Родительские связи
	/// </summary>
	[DataMember(Name = "parrent")]
	public DirectLink? Parrent { get; set; }

	/// <summary>
	/// Библиотека
	/// </summary>
	[IgnoreDataMember]
	public abstract ushort ConceptLib { get; }

	/// <summary>
	/// Id
	/// </summary>
	[IgnoreDataMember]
	public abstract uint? ConceptId { get; } 

	/// <summary>
	/// Названия
	/// </summary>
	[DataMember(Name = "names")]
	public List<NameData> Names { get; set; } = new();

	/// <summary>
	/// Проверка имен
	/// </summary>
	virtual protected System.Func<ChangeBelonData, bool> ChieldNameCheck { get => DefaultNamesCheck; }

	/// <summary>
	/// This is the default name check. The lists must have equal length, and each name here must
	/// equal some name in the other list by value and weight. Language and mode are not compared.
	/// </summary>
	protected bool DefaultNamesCheck(ChangeBelonData changeBelonData)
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
		return false;
	}

	/// <summary>
	/// Связанные данные
	/// </summary>
	[DataMember(Name = "bindingBelonDatas")]
	public List<BindingBelonData> BindingBelonDatas { get; set; } = new();

	/// <summary>
	/// Проверяет на эквивалентность
	/// </summary>
	/// <param name="changeBelonData"></param>
	/// <returns></returns>
	public bool IsEqualTo(ChangeBelonData changeBelonData)
	{
		if (base.IsEqualTo(changeBelonData) && BindingBelonDatas.Count == changeBelonData.BindingBelonDatas.Count)
		{
			// The delegate is resolved by the runtime type, so CreateBelonData puts its looser
			// name check in here.
			var check = ChieldNameCheck?.Invoke(changeBelonData);

			if (check == true)
			{
				if (BindingBelonDatas.Count > 0 && changeBelonData.BindingBelonDatas.Count > 0)
				{
					var arr = new bool[BindingBelonDatas.Count];
					for (int i = 0; i < BindingBelonDatas.Count; i++)
					{
						// Linked entries are matched only through the IsEqualTo of their Belon.
						// Lib, mode, action and the four values are not compared.
						foreach (var bindingBelonData in changeBelonData.BindingBelonDatas)
							if (BindingBelonDatas[i].Belon.IsEqualTo(bindingBelonData.Belon))
								arr[i] = true;
					}
					return !arr.Where(x => x == false).Any();
				}
				else if (BindingBelonDatas.Count == 0 && changeBelonData.BindingBelonDatas.Count == 0) return true;
				return false;
			}
			return false;
		}
		return false;
	}

	/// <inheritdoc/>
	public bool IsEqualTo(IConceptData conceptData)
	{
		// Any IConceptData that is not a ChangeBelonData is unequal.
		return conceptData is ChangeBelonData changeBelonData && IsEqualTo(changeBelonData);
	}
}
