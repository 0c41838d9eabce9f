using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBEREX.Shared
{
	public abstract class Step
	{
		public enum StepsNames { Base, Body, Salon, Result }

		public int StepNumber = -1;
	}

	public class Step_Base : Step
	{
		public string VIN = "";
		public string GosNumber = "";
		public string AutoString = "";
		public string BodyType = "";

		public Step_Base() { StepNumber = (int)StepsNames.Base; }
	}

	public class Step_Body : Step
	{
		public string SVGUrl = "";
		public List<CarPart> Parts = new List<CarPart>();

		public Step_Body() { StepNumber = (int)StepsNames.Body; }

		public int TotalPhotosCount => Parts.Sum(x => x.Photos.Count);
		public int BodyDamagesCount => Parts.Count(x => x.IsDamaged);
		// Cost of the details bought to replace damaged parts.
		public double TotalReplacementSumm => Parts.Where(x => x.IsDamaged).Sum(x => x.DetailCost);
		// Work and details for all damaged parts.
		public double TotalDamagesSumm => Parts.Where(x => x.IsDamaged).Sum(x => x.WorkCost + x.DetailCost);
	}

	public class Step_Salon : Step
	{
		public List<string> SalonPhotos = new List<string>();
		public int AggregatesDamagesCount = 0;

		public Step_Salon() { StepNumber = (int)StepsNames.Salon; }
	}

	public class Step_Result : Step
	{
		// The other steps as the result screen shows them, by step number.
		public Dictionary<int, Step> OtherSteps = new Dictionary<int, Step>();

		public Step_Result() { StepNumber = (int)StepsNames.Result; }
	}
}
