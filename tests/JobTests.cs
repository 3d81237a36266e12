/*
 * Checks what the request converters from JsonConvertManager build. Four entities of different
 * shapes are read and their classes checked, and a request built in code is written to JSON and
 * read back equal. Content comparison through IsEqualTo and Equals is checked, and so is the order
 * in which a cell container fills its slots. Read is the one path into the converter set for every
 * test here that parses JSON, so all of them see the same class-picking rules.
 */
using System.Linq;
using Newtonsoft.Json;
using UMUploadFormalizedData.Model.Models;
using UMUploadFormalizedData.Model.Models.Converter;
using UMUploadFormalizedData.Model.Models.Enums;
using UMUploadFormalizedData.Model.Models.Extension;
using UMUploadFormalizedData.Model.Models.Interfaces;
using UMUploadFormalizedData.Model.Models.Requests;
using Xunit;

namespace UMUploadFormalizedData.Model.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Passes the converter set explicitly; plain DeserializeObject has no way to choose
        /// classes for the interface- and base-typed members of a request.
        /// </summary>
        internal static Request Read(string json) =>
            JsonConvert.DeserializeObject<Request>(json, JsonConvertManager.GetJsonConvertsForDeserializeRequest());

        [Fact]
        public void ReadsEachKindOfEntityOfARequest()
        {
            // Entity 1 has lib and names but no libId, 2 has libId and fieldDatas, 3 has only
            // libId, and 4 has only code; the asserts below show these shapes read as create,
            // update, remove and null. JSON keys are strings, yet they are looked up by integer
            // below.
            var request = Read(@"{""BelonDatas"":{
                ""1"":{""lib"":3,""names"":[{""value"":""Steel""}],""parrent"":{""belon"":{""libId"":{""Lib"":1,""Id"":2}}},
                       ""fieldDatas"":[{""code"":""c"",""value"":{""value_1"":""5"",""lib_1"":{""lib"":2,""Id"":4}}}],
                       ""bindingBelonDatas"":[{""fieldDatas"":[],""belon"":{""Lib"":1,""Id"":9}}]},
                ""2"":{""libId"":{""Lib"":1,""Id"":2},""fieldDatas"":[],""bindingBelonDatas"":[
                       {""fieldDatas"":[],""libId"":{""Lib"":4,""Id"":5},""belon"":{""lib"":4,""id"":5,""fieldDatas"":[]}},
                       {""fieldDatas"":[],""belon"":{""Lib"":1,""Id"":3}},
                       {""belon"":{""Lib"":1,""Id"":8}}]},
                ""3"":{""libId"":{""Lib"":1,""Id"":7}},
                ""4"":{""code"":""x""}}}");

            // Inside entity 1, a parrent belon with only libId reads as a remove, a field whose
            // value is an object reads as a ValueField with its lib_1 as a LibId, and a binding
            // belon holding capitalised Lib and Id reads as a bare LibId.
            var create = Assert.IsType<CreateBelonData>(request.BelonDatas[1]);
            Assert.Equal(3, create.Lib);
            Assert.Equal("Steel", create.Names.Single().Value);
            Assert.IsType<RemoveBelonData>(create.Parrent.Belon);
            var cell = Assert.IsType<ValueField>(create.FieldDatas.Single()).Value;
            Assert.Equal("5", cell.Value_1);
            Assert.Equal(4u, Assert.IsType<LibId>(cell.Lib_1).Id);
            Assert.Equal(9u, Assert.IsType<LibId>(create.BindingBelonDatas.Single().Belon).Id);

            var update = Assert.IsType<UpdateBelonData>(request.BelonDatas[2]);
            Assert.Equal(2u, update.LibId.Id);
            // Order is kept, and each binding's class follows its shape: one with libId is an
            // update, one with fieldDatas but no libId is a plain binding, and one with neither is
            // a removal.
            Assert.Equal(new[] { typeof(UpdateBindingBelonData), typeof(BindingBelonData), typeof(RemoveBindingBelonData) },
                update.BindingBelonDatas.Select(b => b.GetType()));
            // The belon here uses lowercase lib and id together with fieldDatas, which makes it a
            // CreateBelonData rather than a LibId.
            Assert.IsType<CreateBelonData>(((UpdateBindingBelonData)update.BindingBelonDatas[0]).Belon);
            Assert.IsType<LibId>(((RemoveBindingBelonData)update.BindingBelonDatas[2]).Belon);

            Assert.Equal(7u, Assert.IsType<RemoveBelonData>(request.BelonDatas[3]).LibId.Id);
            // An entity that fits no shape becomes a null entry rather than an exception.
            Assert.Null(request.BelonDatas[4]);
        }

        [Fact]
        public void ComposedRequestIsWrittenAndReadBackEqual()
        {
            var create = new CreateBelonData(3, null, 1) { Code = "steel" };
            create.FieldDatas.Add(new VarCharField("x", BelonDataMode.Hard) { Code = "s" });
            create.FieldDatas.Add(new DateField(new System.DateTime(2020, 1, 2), BelonDataMode.Hard) { Code = "t" });
            create.Names.Add(new NameData("Steel", BelonDataMode.Hard));
            create.BindingBelonDatas.Add(new BindingBelonData(new LibId { Lib = 1, Id = 9 }));
            var update = new UpdateBelonData(new SMLite.Models.LibId { Lib = 1, Id = 2 });
            var binding = new UpdateBindingBelonData(new CreateBelonData(4, 5, null), new SMLite.Models.LibId { Lib = 4, Id = 5 });
            update.BindingBelonDatas.Add(binding);
            update.BindingBelonDatas.Add(new RemoveBindingBelonData(new LibId { Lib = 1, Id = 3 }));
            var remove = new RemoveBelonData(new SMLite.Models.LibId { Lib = 1, Id = 7 });
            remove.BindingBelonDatas.Add(new RemoveBindingBelonData(new LibId { Lib = 1, Id = 8 }));

            // Modes are set by the constructors: the same class gets Hard at the top level but
            // CreateOrReplace when built with arguments 4 and 5 inside an update binding.
            Assert.Equal(BelonDataMode.Hard, create.Mode);
            Assert.Equal(BelonDataMode.CreateOrReplace, ((CreateBelonData)binding.Belon).Mode);
            Assert.Equal(BelonDataMode.UpdateAndReplaceSatelliteDatas, update.Mode);
            Assert.Equal(RemoveBelonDataMode.RemoveBelonSatellitesEdges, remove.Mode);
            Assert.Equal(Language.RU, create.Names[0].Language);
            // Lib reads through LibId rather than keeping a value taken at construction, so
            // changing LibId.Lib to 6 changes Lib too.
            binding.LibId.Lib = 6;
            Assert.Equal((ushort?)6, binding.Lib);

            var request = new Request();
            (request.BelonDatas[1], request.BelonDatas[2], request.BelonDatas[3]) = (create, update, remove);
            var json = JsonConvert.SerializeObject(request);
            // Fields are written camelCase, with mode as a number and a null uLongId written out
            // rather than left off.
            Assert.Contains(@"""fieldDatas"":[{""mode"":0,""value"":""x"",""uLongId"":null,""code"":""s""}", json);
            // No member whose name contains Concept reaches the JSON.
            Assert.DoesNotContain("Concept", json);

            var back = Read(json);
            Assert.True(((CreateBelonData)back.BelonDatas[1]).IsEqualTo(create));
            // Checks the date on its own, as a DateTime that survives the round trip.
            Assert.Equal(new System.DateTime(2020, 1, 2), ((DateField)((CreateBelonData)back.BelonDatas[1]).FieldDatas[1]).Value);
            var updateBack = (UpdateBelonData)back.BelonDatas[2];
            Assert.True(updateBack.IsEqualTo(update));
            var bindingBack = Assert.IsType<UpdateBindingBelonData>(updateBack.BindingBelonDatas[0]);
            // The Lib of 6 set through LibId before writing survives the round trip.
            Assert.Equal((ushort?)6, bindingBack.Lib);
            Assert.True(bindingBack.Belon.IsEqualTo(binding.Belon));
            Assert.True(((RemoveBindingBelonData)updateBack.BindingBelonDatas[1]).Belon.IsEqualTo(new LibId { Lib = 1, Id = 3 }));
            Assert.True(((RemoveBelonData)back.BelonDatas[3]).IsEqualTo(remove));
        }

        [Fact]
        public void ComparesByContent()
        {
            // Builds concepts that differ only in description text and number, so the tests below
            // can tell concept-level comparison apart from field-level comparison.
            static CreateBelonData Concept(string text, double number)
            {
                var concept = new CreateBelonData(1, 2, null);
                concept.FieldDatas.Add(new DescriptionField(text, BelonDataMode.Hard) { Code = "d" });
                concept.FieldDatas.Add(new DoubleField(number, BelonDataMode.Hard) { Code = "n", ULongId = 1 });
                concept.Names.Add(new NameData("Steel", BelonDataMode.Hard) { Weight = 1 });
                return concept;
            }
            var concept = Concept("a", 1);
            // Differences in description text and number do not stop two created concepts from
            // being equal, and the IConceptData overload agrees.
            Assert.True(concept.IsEqualTo(Concept("other text", 2)));
            Assert.True(concept.IsEqualTo((IConceptData)Concept("a", 1)));
            // A LibId with the same 1 and 2 is still not equal to a created concept.
            Assert.False(concept.IsEqualTo(new LibId { Lib = 1, Id = 2 }));

            // Compared directly, fields do look at text and number, and names look at Weight but
            // not Language.
            Assert.False(((DescriptionField)concept.FieldDatas[0]).IsEqualTo((DescriptionField)Concept("b", 1).FieldDatas[0]));
            Assert.False(((DoubleField)concept.FieldDatas[1]).IsEqualTo((DoubleField)Concept("a", 2).FieldDatas[1]));
            Assert.False(concept.Names[0].IsEqualTo(new NameData("Steel", BelonDataMode.Hard) { Weight = 2 }));
            Assert.True(concept.Names[0].IsEqualTo(new NameData("Steel", BelonDataMode.Hard) { Weight = 1, Language = Language.EN }));

            // Row is left out of Equals, and the hash agrees with it, since Distinct collapses the
            // two cells to one.
            var cell = new ValueDataContainer { Value_1 = "5", Lib_1 = new LibId { Lib = 1, Id = 2 }, Row = 3 };
            Assert.True(cell.Equals(new ValueDataContainer { Value_1 = "5", Lib_1 = new LibId { Lib = 1, Id = 2 } }));
            Assert.Single(new[] { cell, new ValueDataContainer { Value_1 = "5", Lib_1 = new LibId { Lib = 1, Id = 2 } } }.Distinct());
            // IsEqualTo does compare Lib_1: a different Id or a missing Lib_1 makes the cells
            // unequal.
            Assert.False(cell.IsEqualTo(new ValueDataContainer { Value_1 = "5", Lib_1 = new LibId { Lib = 1, Id = 3 } }));
            Assert.False(cell.IsEqualTo(new ValueDataContainer { Value_1 = "5" }));
        }

        [Fact]
        public void FillsACellContainerInOrder()
        {
            // Five values go in, and the first four land in Value_1 to Value_4 in order; lib ids
            // fill Lib_1 and Lib_2 the same way, and ConceptId reads back the Id given.
            var cell = new ValueDataContainer();
            foreach (var value in new[] { "1", "2", "3", "4", "5" })
                cell.AddValue(value);
            foreach (var id in new uint[] { 1, 2, 3 })
                cell.AddLib(new LibId { Lib = 1, Id = id });

            Assert.Equal(new[] { "1", "2", "3", "4" }, new[] { cell.Value_1, cell.Value_2, cell.Value_3, cell.Value_4 });
            Assert.Equal(1u, cell.Lib_1.ConceptId);
            Assert.Equal(2u, cell.Lib_2.ConceptId);
        }
    }
}
