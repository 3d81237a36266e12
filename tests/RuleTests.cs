/*
 * Table-driven tests of the converter set: for each target type, which class a JSON shape becomes,
 * which shapes give null and which throw. The fact tests then pin down comparison rules: how name
 * lists match for created versus updated concepts, how fields and bindings take part in IsEqualTo,
 * and which constructor argument decides a binding's Mode. Named is a shared helper for building
 * concepts with given names.
 */
using System;
using Newtonsoft.Json;
using UMUploadFormalizedData.Model.Models;
using UMUploadFormalizedData.Model.Models.Converter;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Extension;
using UMUploadFormalizedData.Model.Models.Interfaces;
using Xunit;

namespace UMUploadFormalizedData.Model.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Takes the target type at run time, so one theory can cover the interfaces and the
        /// FieldData base with the same converter set.
        /// </summary>
        static object Read(Type type, string json) =>
            JsonConvert.DeserializeObject(json, type, JsonConvertManager.GetJsonConvertsForDeserializeRequest());

        /// <summary>
        /// Each row names the class the given shape turns into. A libId that is a number,
        /// fieldDatas alone or an empty array give null for IBelon, and libId wins over lib. A text
        /// property makes a DescriptionField even when value is a number; otherwise the JSON kind
        /// of value decides: object, string, date string, boolean or number. IBinding picks by
        /// libId and fieldDatas. A lone lib or an empty object becomes a LibId, while lib given as
        /// a string or a bare number gives null.
        /// </summary>
        [Theory]
        [InlineData(typeof(IBelon), @"{""libId"":5}", null)]
        [InlineData(typeof(IBelon), @"{""fieldDatas"":[]}", null)]
        [InlineData(typeof(IBelon), @"{""lib"":1,""libId"":{""Lib"":1},""fieldDatas"":[]}", typeof(UpdateBelonData))]
        [InlineData(typeof(IBelon), "[]", null)]
        [InlineData(typeof(FieldData), @"{""text"":""a"",""value"":1}", typeof(DescriptionField))]
        [InlineData(typeof(FieldData), @"{""value"":{}}", typeof(ValueField))]
        [InlineData(typeof(FieldData), @"{""value"":""a""}", typeof(VarCharField))]
        [InlineData(typeof(FieldData), @"{""value"":""2020-01-02T03:04:05""}", typeof(DateField))]
        [InlineData(typeof(FieldData), @"{""value"":false}", typeof(BooleanField))]
        [InlineData(typeof(FieldData), @"{""value"":1}", typeof(DoubleField))]
        [InlineData(typeof(IBinding), @"{""fieldDatas"":[],""libId"":{""Lib"":1},""belon"":{""Lib"":1}}", typeof(UpdateBindingBelonData))]
        [InlineData(typeof(IBinding), @"{""fieldDatas"":[],""belon"":{""Lib"":1}}", typeof(BindingBelonData))]
        [InlineData(typeof(IBinding), "{}", typeof(RemoveBindingBelonData))]
        [InlineData(typeof(IBinding), "null", null)]
        [InlineData(typeof(IBelonConceptData), @"{""lib"":1,""fieldDatas"":[]}", typeof(CreateBelonData))]
        [InlineData(typeof(IBelonConceptData), "{}", typeof(LibId))]
        [InlineData(typeof(IBelonConceptData), "1", null)]
        [InlineData(typeof(IRemoveConceptData), @"{""libId"":{""Lib"":1},""fieldDatas"":[]}", typeof(UpdateBelonData))]
        [InlineData(typeof(IRemoveConceptData), @"{""libId"":{""Lib"":1}}", typeof(LibId))]
        [InlineData(typeof(IRemoveConceptData), "null", null)]
        [InlineData(typeof(IConceptData), @"{""lib"":1,""fieldDatas"":[]}", typeof(CreateBelonData))]
        [InlineData(typeof(IConceptData), @"{""libId"":{""Lib"":1},""lib"":1}", typeof(RemoveBelonData))]
        [InlineData(typeof(IConceptData), @"{""lib"":1}", typeof(LibId))]
        [InlineData(typeof(IConceptData), @"{""lib"":""1""}", null)]
        [InlineData(typeof(IConceptData), "1", null)]
        public void ConvertersPickTheClassFromTheShapeOfTheJson(Type type, string json, Type expected) =>
            Assert.Equal(expected, Read(type, json)?.GetType());

        /// <summary>
        /// An array with an element is refused by every converter, unlike the empty array, which
        /// gave null; a FieldData with a null value or a bare string also throws.
        /// </summary>
        [Theory]
        [InlineData(typeof(IBelon), "[1]")]
        [InlineData(typeof(IBinding), "[1]")]
        [InlineData(typeof(IBelonConceptData), "[1]")]
        [InlineData(typeof(IRemoveConceptData), "[1]")]
        [InlineData(typeof(IConceptData), "[1]")]
        [InlineData(typeof(FieldData), @"{""value"":null}")]
        [InlineData(typeof(FieldData), @"""a""")]
        public void ConvertersRefuseWhatNoClassFits(Type type, string json) =>
            Assert.Throws<JsonSerializationException>(() => Read(type, json));

        /// <summary>
        /// Adds each name with Hard mode and returns the same concept, so a test can build and name
        /// it in one expression.
        /// </summary>
        static T Named<T>(T concept, params string[] names) where T : ChangeBelonData
        {
            foreach (var name in names)
                concept.Names.Add(new NameData(name, BelonDataMode.Hard));
            return concept;
        }

        [Fact]
        public void CreatedConceptsMatchOnOneNameWhereTheDefaultWantsAll()
        {
            // A single name matches a list that contains it, whichever side it is on. With two or
            // more names on both sides, {x,y} matches neither {x,y,z} nor {x,z}, and an empty list
            // matches nothing.
            Assert.True(Named(new CreateBelonData(1, null, null), "x").IsEqualTo(Named(new CreateBelonData(1, null, null), "y", "x")));
            Assert.True(Named(new CreateBelonData(1, null, null), "x", "y").IsEqualTo(Named(new CreateBelonData(1, null, null), "y")));
            Assert.False(Named(new CreateBelonData(1, null, null), "x", "y").IsEqualTo(Named(new CreateBelonData(1, null, null), "z")));
            Assert.False(Named(new CreateBelonData(1, null, null), "x", "y").IsEqualTo(Named(new CreateBelonData(1, null, null), "x", "y", "z")));
            Assert.False(Named(new CreateBelonData(1, null, null), "x", "y").IsEqualTo(Named(new CreateBelonData(1, null, null), "x", "z")));
            Assert.False(Named(new CreateBelonData(1, null, null)).IsEqualTo(Named(new CreateBelonData(1, null, null), "x")));
            // Even with the same names, a different second constructor argument (null against 2)
            // makes the concepts unequal.
            Assert.False(Named(new CreateBelonData(1, null, null), "x").IsEqualTo(Named(new CreateBelonData(1, 2, null), "x")));

            var libId = new SMLite.Models.LibId { Lib = 1, Id = 2 };
            // Updated concepts need the full list of names: {x} against {y,x} fails, while order
            // does not matter.
            Assert.False(Named(new UpdateBelonData(libId), "x").IsEqualTo(Named(new UpdateBelonData(libId), "y", "x")));
            Assert.True(Named(new UpdateBelonData(libId), "x", "y").IsEqualTo(Named(new UpdateBelonData(libId), "y", "x")));
        }

        [Fact]
        public void BindingModeDependsOnWhetherItsConceptIsNew()
        {
            // The concept decides the binding's Mode: a CreateBelonData whose second argument is
            // null gives Hard, while one with that argument set, or a LibId, gives
            // CreateIfNotExistDublicateSatelliteDatas.
            Assert.Equal(BelonDataMode.Hard, new BindingBelonData(new CreateBelonData(1, null, null)).Mode);
            Assert.Equal(BelonDataMode.CreateIfNotExistDublicateSatelliteDatas, new BindingBelonData(new CreateBelonData(1, 2, null)).Mode);
            Assert.Equal(BelonDataMode.CreateIfNotExistDublicateSatelliteDatas, new BindingBelonData(new LibId { Lib = 1 }).Mode);
        }

        [Fact]
        public void ConceptsCompareFieldsByCodeAndBindingsByTheirConcept()
        {
            var concept = new CreateBelonData(1, null, null);
            concept.FieldDatas.Add(new VarCharField("a", BelonDataMode.Hard) { Code = "s" });
            concept.BindingBelonDatas.Add(new BindingBelonData(new LibId { Lib = 1, Id = 2 }));
            var other = new CreateBelonData(1, null, null);
            other.FieldDatas.Add(new VarCharField("a", BelonDataMode.Hard) { Code = "s", ULongId = 1 });
            other.BindingBelonDatas.Add(new BindingBelonData(new LibId { Lib = 1, Id = 2 }));
            // In turn, a differing ULongId on a field, a binding to another Id, and an extra field
            // with the same code each make the concepts unequal.
            Assert.False(concept.IsEqualTo(other));
            other.FieldDatas[0].ULongId = null;
            other.BindingBelonDatas[0].Belon = new LibId { Lib = 1, Id = 3 };
            Assert.False(concept.IsEqualTo(other));
            other.FieldDatas.Add(new VarCharField("a", BelonDataMode.Hard) { Code = "s" });
            other.BindingBelonDatas[0].Belon = new LibId { Lib = 1, Id = 2 };
            Assert.False(concept.IsEqualTo(other));

            var remove = new RemoveBelonData(new SMLite.Models.LibId { Lib = 1, Id = 2 });
            var removeOther = new RemoveBelonData(new SMLite.Models.LibId { Lib = 1, Id = 2 });
            removeOther.BindingBelonDatas.Add(new RemoveBindingBelonData(new LibId { Lib = 1, Id = 3 }));
            // Binding lists count only in the RemoveBelonData overload; the IConceptData overload
            // still calls the two equal.
            Assert.False(remove.IsEqualTo(removeOther));
            Assert.True(remove.IsEqualTo((IConceptData)removeOther));
            remove.BindingBelonDatas.Add(new RemoveBindingBelonData(new LibId { Lib = 1, Id = 4 }));
            Assert.False(remove.IsEqualTo(removeOther));
            removeOther.BindingBelonDatas.Add(new RemoveBindingBelonData(new LibId { Lib = 1, Id = 4 }));
            // Lists [4] against [3,4] still differ, so a shared binding is not enough.
            Assert.False(remove.IsEqualTo(removeOther));
            // A removal binding built from null and an SMLite LibId does not equal one built from
            // a LibId with Id 3.
            Assert.False(remove.BindingBelonDatas[0].IsEqualTo(new RemoveBindingBelonData(null, new SMLite.Models.LibId { Lib = 1 })));
        }
    }
}
