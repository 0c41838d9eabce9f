using System;

namespace A2.Libs
{
	public static class DateTime2
	{
		// The earliest date the system stores: an unset date.
		public static readonly DateTime MinSystemDate = new DateTime(1900, 1, 1);
	}
}
