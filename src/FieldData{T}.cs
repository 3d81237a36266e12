using System;
using System.Runtime.Serialization;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Данные поля
/// </summary>
/// <typeparam name="T"></typeparam>
[System.Serializable]
[DataContract]
public abstract class FieldData<T> : FieldData, IUMKBBelon<FieldData<T>>
{
	/// <summary>
	/// Значение
	/// </summary>
	[DataMember(Name = "value")]
	public T Value { get; set; }

	/// <summary>
	/// Проверяет на эквивалентность
	/// </summary>
	/// <param name="fieldData"></param>
	/// <returns></returns>
	public bool IsEqualTo(FieldData<T> fieldData)
	{
		// A null value equals only another null value.
		return base.IsEqualTo(fieldData) && Equals(Value, fieldData.Value);
	}
}
