/*
 * Sets the steps out of order, body before base, and marks the hood damaged with two photos. The
 * part costs come in through a separate Step_Body in the result step's OtherSteps, and Print shows
 * the derived totals after each stage.
 */
#:project ../LANBEREX/LANBEREX.csproj
#:property PublishAot=false
// Builds a car-damage act through its wizard steps, round-trips it through JSON,
// then loads one from a database-shaped row (a DataTableReader stands in for SQL Server).
using System.Data;
using LANBEREX.Classes;
using LANBEREX.Common;
using LANBEREX.Shared;
using Newtonsoft.Json;

var act = new Act();
act.SetStepCurrentState(new Step_Body());
act.SetStepCurrentState(new Step_Base { VIN = "XTA21099000000001", GosNumber = "A123BC77", AutoString = "Lada 2109", BodyType = "Седан" });
// Single throws unless act.Steps holds exactly one Step_Body.
var body = (Step_Body)act.Steps.Single(x => x is Step_Body);
// Index 1 is the hood in the SedanParts order, matching the photo names.
body.Parts[1].IsDamaged = true;
body.Parts[1].Photos.AddRange(["hood1.jpg", "hood2.jpg"]);
act.SetStepCurrentState(new Step_Salon { SalonPhotos = { "salon1.jpg" }, AggregatesDamagesCount = 1 });
var costs = new Step_Body { Parts = CarPart.GetCarParts(act.BodyType) };
// A damaged part with these costs adds 4200 to the replacement sum and 1500 + 4200 = 5700 to the
// damage total.
costs.Parts[1].WorkCost = 1500;
costs.Parts[1].DetailCost = 4200;
// Keyed by (int)StepsNames.Body, which is 1.
act.SetStepCurrentState(new Step_Result { OtherSteps = { [(int)Step.StepsNames.Body] = costs } });
Print("built", act);

// The same settings serialize and deserialize, so the round trip reads what it wrote.
var json = JsonConvert.SerializeObject(act, Formats.GetJSONSettings());
Print("json", JsonConvert.DeserializeObject<Act>(json, Formats.GetJSONSettings())!);

var table = new DataTable();
foreach (var name in new[] { "Id", "ClientId", "UserId", "DocKey", "CreationTime", "UpdateTime", "CurrentStepNumber", "MaxStepNumber", "Vin", "GosNumber", "AutoString", "Steps" })
	table.Columns.Add(name, name == "DocKey" ? typeof(Guid) : typeof(object));
// Steps is stored as one JSON string beside the plain columns.
table.Rows.Add(42L, 1L, 7L, Guid.NewGuid(), DateTime.Now, DateTime.Now, act.CurrentStepNumber, act.MaxStepNumber,
	act.Vin, act.GosNumber, act.AutoString, JsonConvert.SerializeObject(act.Steps, Formats.GetJSONSettings()));
// A row with zero step numbers, empty strings and Steps text that is not valid JSON.
table.Rows.Add(43L, 1L, 7L, Guid.NewGuid(), DateTime.Now, DateTime.Now, 0, 0, "", "", "", "{broken");
using var reader = table.CreateDataReader();
while (reader.Read())
{
	var loaded = new Act(reader);
	if (loaded.IsLoaded) Print($"row {loaded.Id}", loaded);
	else Console.WriteLine($"row not loaded: {loaded.LoadedError}");
}

static void Print(string label, Act a) =>
	Console.WriteLine($"{label}: {a.Vin} {a.GosNumber} '{a.AutoString}' body={a.BodyType} svg={a.SVGUrl} steps={a.Steps.Count} " +
		$"current={a.CurrentStepNumber} max={a.MaxStepNumber} photos={a.TotalPhotosCount} damages={a.BodyDamagesCount}+{a.AggregatesDamagesCount} " +
		$"replacement={a.TotalReplacementSumm} total={a.TotalDamagesSumm}");
