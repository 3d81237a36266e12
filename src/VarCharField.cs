using System;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using UMUploadFormalizedData.Model.Models.Enums;

namespace UMUploadFormalizedData.Model.Models
{
    /// <summary>
    /// Field carrying a plain string value together with its create and upload mode.
    /// </summary>
    [Serializable]
    [DataContract]
    public class VarCharField : FieldData<string>
    {
        /// <summary>
        /// Контейнер
        /// </summary>
        /// <param name="value">Значение</param>
        /// <param name="mode">Способ создания и загрузки</param>
        [JsonConstructor]
        [Newtonsoft.Json.JsonConstructor]
        public VarCharField(string value, BelonDataMode mode) => (this.Value, Mode) = (value, mode);

        /// <summary>
        /// Способ создания и загрузки
        /// </summary>
        [DataMember(Name = "mode")]
        public override BelonDataMode Mode { get; set; }
    }
}
