using System;
using System.Runtime.Serialization;
using UMUploadFormalizedData.Model.Models.Extension;
using UMUploadFormalizedData.Model.Models.Interfaces;

namespace UMUploadFormalizedData.Model.Models
{
    /// <summary>
    /// Holds one spreadsheet cell's data: up to four string values and up to two concept
    /// references, plus the cell position and data type.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ValueDataContainer : IUMKBBelon<ValueDataContainer>
    {
        /// <summary>
        /// Задать значение ExcelModelingValue
        /// </summary>
        /// <param name="value"></param>
        public void AddValue(string value)
        {
            // Fills the first empty slot in order; a fifth value is silently dropped, and a slot
            // set to null becomes free again.
            if (this.Value_1 == null)
                this.Value_1 = value;
            else if (this.Value_2 == null)
                this.Value_2 = value;
            else if (this.Value_3 == null)
                this.Value_3 = value;
            else if (this.Value_4 == null)
                this.Value_4 = value;
        }

        /// <summary>
        /// Задать значение ExcelModelingLib.
        /// </summary>
        /// <param name="libId"></param>
        public void AddLib(LibId libId)
        {
            // Only two library slots exist; a third call leaves both unchanged and discards the
            // argument.
            if (this.Lib_1 == null)
                this.Lib_1 = libId;
            else if (this.Lib_2 == null)
                this.Lib_2 = libId;
        }

        /// <summary>
        /// Провера на то, что объекты равны
        /// </summary>
        /// <param name="valueDataContainer"></param>
        /// <returns></returns>
        public bool IsEqualTo(ValueDataContainer valueDataContainer) =>
            this.Value_1 == valueDataContainer.Value_1 &&
            this.Value_2 == valueDataContainer.Value_2 &&
            this.Value_3 == valueDataContainer.Value_3 &&
            this.Value_4 == valueDataContainer.Value_4 &&
            ((this.Lib_1 == null && valueDataContainer.Lib_1 == null) || (this.Lib_1 != null && valueDataContainer.Lib_1 != null && this.Lib_1.IsEqualTo(valueDataContainer.Lib_1)))&&
            ((this.Lib_2 == null && valueDataContainer.Lib_2 == null) || (this.Lib_2 != null && valueDataContainer.Lib_2 != null && this.Lib_2.IsEqualTo(valueDataContainer.Lib_2)));

        /// <summary>
        /// Равно
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality compares the values and concept references by content, not by cell position
            // or data type.
            if (obj is ValueDataContainer u)
                return this.IsEqualTo(u);
            // Any other type falls back to reference equality, which is always false for a
            // non-container.
            return base.Equals(obj);
        }

        /// <summary>
        /// Хеш код
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash follows the values that IsEqualTo compares, so equal containers hash alike.
            return HashCode.Combine(this.Value_1, this.Value_2, this.Value_3, this.Value_4);
        }

        /// <summary>
        /// Конвертация
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns only the type name; no cell data appears in logs or string output.
            return base.ToString();
        }

        /// <summary>
        /// Первое значение данных
        /// </summary>
        [DataMember(Name = "value_1")]
        public string Value_1 { get; set; } = null;

        /// <summary>
        /// Второе значение данных
        /// </summary>
        [DataMember(Name = "value_2")]
        public string Value_2 { get; set; } = null;

        /// <summary>
        /// Третье значение данных
        /// </summary>
        [DataMember(Name = "value_3")]
        public string Value_3 { get; set; } = null;

        /// <summary>
        /// Четвертое значение данных
        /// </summary>
        [DataMember(Name = "value_4")]
        public string Value_4 { get; set; } = null;

        /// <summary>
        /// Значение библиотеки
        /// </summary>
        [DataMember(Name = "lib_1")]
        public IConceptData Lib_1 { get; set; } = null;

        /// <summary>
        /// Значение библиотеки 2
        /// </summary>
        [DataMember(Name = "lib_2")]
        public IConceptData Lib_2 { get; set; } = null;

        /// <summary>
        /// Колонка из Excel
        /// </summary>
        [DataMember(Name = "column")]
        public int Column { get; set; }

        /// <summary>
        /// Строка из Excel
        /// </summary>
        [DataMember(Name = "row")]
        public int Row { get; set; }

        /// <summary>
        /// Тип данных
        /// </summary>
        [DataMember(Name = "dataType")]
        public Type DataType { get; set; } = Type.Value;

        /// <summary>
        /// Тип данных
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// Значение
            /// </summary>
            Value,

            /// <summary>
            /// Диапазон
            /// </summary>
            Range,

            /// <summary>
            /// Её Величество Отношение
            /// </summary>
            Ratio,

            /// <summary>
            /// Отношение с числителем и знаменателем
            /// </summary>
            Ratio2,
            /// <summary>
            /// Размер
            /// </summary>
            Size,

            /// <summary>
            /// Заголовок
            /// </summary>
            Header,

            /// <summary>
            /// Ссылка на концепт
            /// </summary>
            Concept,

            /// <summary>
            /// Диапазон времени
            /// </summary>
            Time_Range
        }
    }
}
