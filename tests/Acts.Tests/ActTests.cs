/*
 * Tests of Act: steps are handed in one at a time through SetStepCurrentState, and the act's
 * identity fields, step numbers and totals come from the body, base, salon and result steps it
 * holds. SampleAct builds one filled act that most tests share. The act is also serialized and
 * read back with the shared Formats.GetJSONSettings, and loaded from a DataTable row whose Steps
 * column holds that same JSON.
 */
using System.Data;
using LANBEREX.Classes;
using LANBEREX.Common;
using LANBEREX.Shared;
using Newtonsoft.Json;

public class ActTests
{
	static Act SampleAct()
	{
		var act = new Act();
		act.SetStepCurrentState(new Step_Body());
		act.SetStepCurrentState(new Step_Base { VIN = "XTA21099000000001", GosNumber = "A123BC77", AutoString = "Lada 2109", BodyType = "Седан" });
		// Parts[0] and Parts[1] exist only because setting the base step with body type "Седан"
		// filled the empty body step's part list, as the first test checks for body type "a".
		var body = (Step_Body)act.Steps.Single(x => x is Step_Body);
		body.Parts[0].IsDamaged = true;
		body.Parts[0].Photos.Add("p1.jpg");
		body.Parts[1].Photos.Add("p2.jpg");
		// One salon photo plus the two body photos make the total of 3 photos that the totals test
		// expects.
		act.SetStepCurrentState(new Step_Salon { SalonPhotos = { "s1.jpg" }, AggregatesDamagesCount = 2 });
		var info = new Step_Body { Parts = CarPart.GetCarParts("седан") };
		info.Parts[0].WorkCost = 100;
		info.Parts[0].DetailCost = 250;
		// The result step carries its costs in OtherSteps, indexed by the body step's number. The
		// first test shows these costs landing on Parts[0] of the act's own body step: work 100
		// and detail 250, which give a damages total of 350 and a replacement total of 250.
		act.SetStepCurrentState(new Step_Result { OtherSteps = { [(int)Step.StepsNames.Body] = info } });
		return act;
	}

	[Fact]
	public void Steps_AreStoredAndBaseAndResultFillTheAct()
	{
		var act = new Act();
		act.SetStepCurrentState(new Step_Body());
		act.SetStepCurrentState(new Step_Base { VIN = "V1", BodyType = "a" });
		act.SetStepCurrentState(new Step_Base { VIN = "V2", BodyType = "a" });
		// The second base step replaces the first one rather than being added, so only two steps
		// are kept.
		Assert.Equal(2, act.Steps.Count);
		Assert.Equal("V2", act.Vin);
		// The current number follows the step set last (Base), while the maximum stays at Body's
		// number, which the assertion shows to be the higher of the two.
		Assert.Equal((int)Step.StepsNames.Base, act.CurrentStepNumber);
		Assert.Equal((int)Step.StepsNames.Body, act.MaxStepNumber);
		var body = (Step_Body)act.Steps[0];
		Assert.Equal("sedan", body.SVGUrl);
		Assert.Equal(CarPart.GetCarParts("a").Select(x => x.Code), body.Parts.Select(x => x.Code));

		var full = SampleAct();
		var part = ((Step_Body)full.Steps.Single(x => x is Step_Body)).Parts[0];
		Assert.Equal((100d, 250d), (part.WorkCost, part.DetailCost));
		Assert.Equal((int)Step.StepsNames.Result, full.MaxStepNumber);
		// The result step raises MaxStepNumber but is not kept in Steps, so the count stays at 3
		// (Body, Base and Salon).
		Assert.Equal(3, full.Steps.Count);
	}

	[Fact]
	public void Totals_ComeFromTheBodyAndSalonSteps()
	{
		var act = SampleAct();
		// Worked example: 2 body photos + 1 salon photo = 3; only Parts[0] is marked damaged,
		// giving a body damage count of 1, and 100 + 250 = 350.
		Assert.Equal(3, act.TotalPhotosCount);
		Assert.Equal(250, act.TotalReplacementSumm);
		Assert.Equal(350, act.TotalDamagesSumm);
		Assert.Equal(1, act.BodyDamagesCount);
		Assert.Equal(2, act.AggregatesDamagesCount);
		Assert.Equal("Седан", act.BodyType);
		Assert.Equal("sedan", act.SVGUrl);
	}

	[Fact]
	public void Json_RoundTripKeepsTypedSteps()
	{
		// The same settings are used to write and to read, so each step comes back as its own
		// concrete type, in the order the act stored them.
		var json = JsonConvert.SerializeObject(SampleAct(), Formats.GetJSONSettings());
		var act = JsonConvert.DeserializeObject<Act>(json, Formats.GetJSONSettings())!;
		Assert.Equal([typeof(Step_Body), typeof(Step_Base), typeof(Step_Salon)], act.Steps.Select(x => x.GetType()));
		Assert.Equal(350, act.TotalDamagesSumm);
		Assert.Equal(3, act.TotalPhotosCount);
		Assert.Equal("A123BC77", act.GosNumber);
	}

	[Fact]
	public void Settings_ReadTheConfigFile()
	{
		Assert.Equal("Server=acts;Database=acts", Settings.ConnectionString);
		Assert.Equal("http://127.0.0.1:5001/models", Settings.ModelsServiceUrl);
		Assert.Equal("token-1", Settings.ModelsServiceToken);
		Assert.Equal("buffer", Settings.BufferFolder);
		Assert.Equal("http://127.0.0.1:5002/images", Settings.ImageServiceUrl);
	}

	[Fact]
	public void Load_ReadsARowAndReportsABadOne()
	{
		var source = SampleAct();
		var table = new DataTable();
		// The column names and types are the ones the Act(IDataReader) constructor reads.
		foreach (var (name, type) in new[] { ("Id", typeof(long)), ("ClientId", typeof(long)), ("UserId", typeof(long)), ("DocKey", typeof(Guid)),
			("CreationTime", typeof(DateTime)), ("UpdateTime", typeof(DateTime)), ("CurrentStepNumber", typeof(int)), ("MaxStepNumber", typeof(int)),
			("Vin", typeof(string)), ("GosNumber", typeof(string)), ("AutoString", typeof(string)), ("Steps", typeof(string)) })
			table.Columns.Add(name, type);
		var key = Guid.NewGuid();
		// Only the Steps column is JSON; the VIN, plate and car text go in their own columns, and
		// the totals are rebuilt from the steps.
		table.Rows.Add(7L, 3L, 5L, key, new DateTime(2024, 1, 2), new DateTime(2024, 1, 3), 3, 3, source.Vin, source.GosNumber, source.AutoString,
			JsonConvert.SerializeObject(source.Steps, Formats.GetJSONSettings()));
		// A Steps value that is not JSON makes this second row fail to load.
		table.Rows.Add(8L, 3L, 5L, key, new DateTime(2024, 1, 2), new DateTime(2024, 1, 3), 0, 0, "", "", "", "not json");
		using var reader = table.CreateDataReader();

		reader.Read();
		var act = new Act(reader);
		// LoadedError is passed as the assertion message, so a failed load shows its reason.
		Assert.True(act.IsLoaded, act.LoadedError);
		Assert.Equal((7L, 3L, 5L, key, 3), (act.Id, act.ClientId, act.UserId, act.DocKey, act.MaxStepNumber));
		Assert.Equal(new DateTime(2024, 1, 3), act.UpdateTime);
		Assert.Equal("XTA21099000000001", act.Vin);
		Assert.Equal(350, act.TotalDamagesSumm);

		reader.Read();
		// A bad row gives an act with IsLoaded false and a non-empty LoadedError instead of an
		// exception escaping the constructor.
		var bad = new Act(reader);
		Assert.False(bad.IsLoaded);
		Assert.NotEqual("", bad.LoadedError);
	}
}
