/*
 * Months numbered as on the calendar, each with a three-letter Description label.
 */
using System.ComponentModel;

namespace CertificateGenerator
{
	public enum Month
	{
		/// <summary>
		/// Starting at 1 means a month number cast straight to Month maps directly, such as 3 to
		/// March; 0 is not defined.
		/// </summary>
		[Description("Jan")]
		January = 1,
		[Description("Feb")]
		February = 2,
		[Description("Mar")]
		March = 3,
		[Description("Apr")]
		April = 4,
		[Description("May")]
		May = 5,
		[Description("Jun")]
		June = 6,
		[Description("Jul")]
		July = 7,
		[Description("Aug")]
		August = 8,
		[Description("Sep")]
		September = 9,
		[Description("Oct")]
		October = 10,
		[Description("Nov")]
		November = 11,
		[Description("Dec")]
		December = 12
	}
}
