/*
 * Field whose value is a ValueDataContainer rather than a plain string. Both JSON libraries build
 * it through the marked constructor, which sets Value and Mode together. Mode overrides the base
 * property and is serialized under the name "mode".
 */
using System;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;

namespace UMUploadFormalizedData.Model.Models
{
    [Serializable]
    [DataContract]
    public class ValueField : FieldData<ValueDataContainer>
    {
        /// <summary>
        /// Контейнер
        /// </summary>
        /// <param name="value"></param>
        /// <param name="mode"></param>
        [JsonConstructor]
        [Newtonsoft.Json.JsonConstructor]
        public ValueField(ValueDataContainer value, BelonDataMode mode) => (this.Value, Mode) = (value, mode);

        /// <summary>
        /// Способ создания и загрузки
        /// </summary>
        [DataMember(Name = "mode")]
        public override BelonDataMode Mode { get; set; }
    }
}
