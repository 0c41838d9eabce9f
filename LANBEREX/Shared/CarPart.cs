/*
 * Holds one body part's damage flag, work and detail costs and photo names, and builds the list of
 * thirteen sedan parts for an act's body step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBEREX.Shared
{
	public class CarPart
	{
		public string Code = "";
		public bool IsDamaged = false;
		public double WorkCost = 0;
		public double DetailCost = 0;
		public List<string> Photos = new List<string>();

		// The sedan layout; every body type uses it, as Act.GetSvgUrl does.
		protected static readonly string[] SedanParts =
		{
			"front_bumper", "hood", "roof", "trunk", "rear_bumper",
			"front_left_fender", "front_left_door", "rear_left_door", "rear_left_fender",
			"front_right_fender", "front_right_door", "rear_right_door", "rear_right_fender"
		};

		/// <summary>
		/// bodyType is ignored; each call gives fresh parts with zero costs, and index 1 is the
		/// hood.
		/// </summary>
		public static List<CarPart> GetCarParts(string bodyType)
		{
			return SedanParts.Select(x => new CarPart() { Code = x }).ToList();
		}
	}
}
