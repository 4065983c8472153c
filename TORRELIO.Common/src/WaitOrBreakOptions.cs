using System;

namespace TORRELIO.Common
{
	/// <summary>
	/// Specifies which task states end <see cref="Utility.WaitOrBreakAll"/> before all the tasks have completed.
	/// </summary>
	[Flags]
	public enum WaitOrBreakOptions
	{
		/// <summary>Waits for all the tasks.</summary>
		None = 0,

		/// <summary>Stops waiting when a task faults.</summary>
		BreakForFault = 1,

		/// <summary>Stops waiting when a task is cancelled.</summary>
		BreakForCancellation = 2
	}
}
