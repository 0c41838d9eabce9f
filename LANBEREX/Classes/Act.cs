/*
 * Holds one inspection act: a database row whose steps are stored as one JSON list and restored as
 * typed Step subclasses. The summary properties each find a step by its StepNumber and read totals
 * from the Body, Salon or Base step. They return zero or an empty string when that step is missing
 * or of another class. SetStepCurrentState stores an edited step, moves CurrentStepNumber and
 * MaxStepNumber, and keeps the vehicle fields and the Body step in line with the Base step's body
 * type.
 */
using A2.Libs;
using LANBEREX.Classes;
using LANBEREX.Shared;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace LANBEREX.Classes
{
	public class Act
	{
		/// <summary>
		/// Only the reader constructor sets this to true; an act from the parameterless constructor
		/// stays false.
		/// </summary>
		protected bool _isLoaded = false;
		public long Id = 0;
		public long ClientId = 0;
		public long UserId = 0;

		protected string _loadedError = "";

		public Guid DocKey = Guid.Empty;
		public String UserTitle = "";
		public string UserExternalCode = "";
		public DateTime CreationTime = DateTime2.MinSystemDate;
		public DateTime UpdateTime = DateTime2.MinSystemDate;
		public int CurrentStepNumber = -1;
		public int MaxStepNumber = -1;
		public List<Step> Steps = new List<Step>();
		public String Vin = "";
		public String GosNumber = "";
		public String AutoString = "";

		public Act()
		{ }

		/// <summary>
		/// Reads one row by column name. Any exception, such as a missing column, a DBNull in a
		/// converted column or bad JSON, is caught. IsLoaded then turns false and LoadedError keeps
		/// the message, while fields assigned before the failure keep their values.
		/// </summary>
		public Act(System.Data.Common.DbDataReader reader)
		{
			try
			{
				Id = Convert.ToInt64(reader["Id"]);
				ClientId = Convert.ToInt64(reader["ClientId"]);
				UserId = Convert.ToInt64(reader["UserId"]);
				DocKey = (Guid)reader["DocKey"];
				CreationTime = Convert.ToDateTime(reader["CreationTime"]);
				UpdateTime = Convert.ToDateTime(reader["UpdateTime"]);
				CurrentStepNumber = Convert.ToInt32(reader["CurrentStepNumber"]);
				MaxStepNumber = Convert.ToInt32(reader["MaxStepNumber"]);
				Vin = reader["Vin"].ToString();
				GosNumber = reader["GosNumber"].ToString();
				AutoString = reader["AutoString"].ToString();
				// The settings carry type names, so each element comes back as its concrete
				// subclass, such as Step_Body, which the type checks below rely on; a JSON null
				// gives an empty list.
				Steps = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Step>>(reader["Steps"].ToString(), LANBEREX.Common.Formats.GetJSONSettings()) ?? new List<Step>();
				_isLoaded = true;
			}
			catch (Exception ex)
			{
				_isLoaded = false;
				_loadedError = ex.Message;
			}
		}

		public string LoadedError
		{
			get { return _loadedError; }
		}
		public bool IsLoaded
		{
			get { return _isLoaded; }
		}
		/// <summary>
		/// Adds the Body step's total to the number of salon photos: 5 body photos and 3 salon
		/// photos give 8. Only the first step with a given StepNumber is read, and a step of
		/// another class adds nothing.
		/// </summary>
		public int TotalPhotosCount
		{
			get
			{
				int output = 0;
				if (Steps != null && Steps.Count > 0)
				{
					Step step = null;
					step = Steps.Where(x => x.StepNumber == (int)Step.StepsNames.Body).FirstOrDefault();
					if (step != null && step is Step_Body)
					{
						output = (step as Step_Body).TotalPhotosCount;
					}
					step = Steps.Where(x => x.StepNumber == (int)Step.StepsNames.Salon).FirstOrDefault();
					if (step != null && step is Step_Salon)
					{
						output += (step as Step_Salon).SalonPhotos.Count;
					}
				}
				return output;
			}
		}

		public double TotalReplacementSumm
		{
			get
			{
				double output = 0;
				if (Steps != null && Steps.Count > 0)
				{
					Step step = null;
					step = Steps.Where(x => x.StepNumber == (int)Step.StepsNames.Body).FirstOrDefault();
					if (step != null && step is Step_Body)
					{
						output = (step as Step_Body).TotalReplacementSumm;
					}
				}
				return output;
			}
		}

		public double TotalDamagesSumm
		{
			get
			{
				double output = 0;
				if (Steps != null && Steps.Count > 0)
				{
					Step step = null;
					step = Steps.Where(x => x.StepNumber == (int)Step.StepsNames.Body).FirstOrDefault();
					if (step != null && step is Step_Body)
					{
						output = (step as Step_Body).TotalDamagesSumm;
					}
				}
				return output;
			}
		}

		public int BodyDamagesCount
		{
			get
			{
				int output = 0;
				if (Steps != null && Steps.Count > 0)
				{
					Step step = null;
					step = Steps.Where(x => x.StepNumber == (int)Step.StepsNames.Body).FirstOrDefault();
					if (step != null && step is Step_Body)
					{
						output = (step as Step_Body).BodyDamagesCount;
					}
				}
				return output;
			}
		}

		public int AggregatesDamagesCount
		{
			get
			{
				int output = 0;
				if (Steps != null && Steps.Count > 0)
				{
					Step step = null;
					step = Steps.Where(x => x.StepNumber == (int)Step.StepsNames.Salon).FirstOrDefault();
					if (step != null && step is Step_Salon)
					{
						output = (step as Step_Salon).AggregatesDamagesCount;
					}
				}
				return output;
			}
		}

		public string BodyType
		{
			get
			{
				string output = "";
				if (Steps != null)
				{
					Step step = null;
					step = Steps.Where(x => x.StepNumber == (int)Step.StepsNames.Base).FirstOrDefault();
					if (step != null && step is Step_Base)
					{
						output = (step as Step_Base).BodyType;
					}
				}

				return output;
			}
		}

		public string SVGUrl
		{
			get
			{
				return GetSvgUrl(BodyType);
			}
		}

		/// <summary>
		/// A Step_Result is never kept in Steps. Instead, the Body step inside its OtherSteps
		/// supplies WorkCost and DetailCost to the stored Body step's parts, matched by part Code,
		/// and unmatched parts keep their costs.
		/// </summary>
		public void SetStepCurrentState(Step step)
		{
			if (step != null)
			{
				if (step.StepNumber > MaxStepNumber) MaxStepNumber = step.StepNumber;
				Boolean setOk = false;
				// Read before the list changes, because BodyType reads the stored Base step. With
				// no Base step stored yet it is empty, so the first Base step with a body type
				// counts as a change.
				string prevBodyType = BodyType;
				if (step.StepNumber != (int)Step.StepsNames.Result)
				{
					for (int i = 0; i < Steps.Count; i++)
					{
						if (Steps[i].StepNumber == step.StepNumber)
						{
							Steps[i] = step;
							CurrentStepNumber = step.StepNumber;
							setOk = true;
							break;
						}
					}
				}
				else
				{
					if (step is Step_Result)
					{
						CurrentStepNumber = step.StepNumber;
						setOk = true;
						Step step_Body = Steps.Where(x => x.StepNumber == (int)Step.StepsNames.Body).FirstOrDefault();
						if (step_Body != null)
						{
							Step step_BodyInfo = (step as Step_Result).OtherSteps.Values.Where(x => x.StepNumber == (int)Step.StepsNames.Body).FirstOrDefault();
							if (step_BodyInfo != null)
							{
								foreach (var part in (step_BodyInfo as Step_Body).Parts)
								{
									var jPart = (step_Body as Step_Body).Parts.Where(x => x.Code == part.Code).FirstOrDefault();
									if (jPart != null)
									{
										jPart.WorkCost = part.WorkCost;
										jPart.DetailCost = part.DetailCost;
									}
								}
							}
						}
					}
				}
				// A step with no stored match, or a Result-numbered step that is not a
				// Step_Result, is appended.
				if (!setOk)
				{
					Steps.Add(step);
					CurrentStepNumber = step.StepNumber;
				}

				if (step.StepNumber == (int)Step.StepsNames.Base)
				{
					if (step is Step_Base)
					{
						Vin = (step as Step_Base).VIN;
						GosNumber = (step as Step_Base).GosNumber;
						AutoString = (step as Step_Base).AutoString;

						// A new body type rebuilds the Body step's parts from CarPart.GetCarParts,
						// so costs entered on the old parts are dropped.
						if (prevBodyType != (step as Step_Base).BodyType)
						{
							string curBodyType = (step as Step_Base).BodyType;
							step = Steps.Where(x => x.StepNumber == (int)Step.StepsNames.Body).FirstOrDefault();
							if (step != null && step is Step_Body)
							{
								(step as Step_Body).SVGUrl = GetSvgUrl(curBodyType);
								(step as Step_Body).Parts = CarPart.GetCarParts(curBodyType);
							}
						}
					}
				}
			}
		}

		public static string GetSvgUrl(string bodyType)
		{
			string svgUrl = "";
			// Both branches give "sedan", so every body type, null included, maps to the same
			// value.
			switch ((bodyType ?? "").ToLower())
			{
				case "седан":
					svgUrl = "sedan"; break;
				default:
					svgUrl = "sedan"; break;
			}
			return svgUrl;
		}
	}
}
