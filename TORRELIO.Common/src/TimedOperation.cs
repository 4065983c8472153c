/*
 * Measures how long an operation runs with a Stopwatch. When the timeout is positive, each Start
 * also arms a one-shot System.Threading.Timer; if Stop is not called first, the timer sets
 * TimedOut and raises OperationTimedOut. Stop counts a finished run and disarms the timer, and
 * Reset also clears the elapsed time and the timeout flag. Elapsed time accumulates across
 * Start/Stop pairs until Reset. The event is raised on a thread-pool thread, not on the caller's
 * thread.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace TORRELIO.Common
{
	/// <summary>
	/// A class for timing an operation and subscribing to its timeout.
	/// </summary>
	public class TimedOperation : IDisposable
	{
		#region Private fields

		/// <summary>
		/// Replaced on each Start with a positive timeout, and disposed by Stop, by its own
		/// callback after firing, and by Dispose.
		/// </summary>
		private Timer timeoutTimer;
		private readonly Stopwatch durationTimer;
		/// <summary>
		/// Makes Dispose idempotent, and makes Start throw once set.
		/// </summary>
		private Boolean isDisposed;


		#endregion // Private fields

		#region ctor and related properties

		/// <summary>
		/// Gets the total number of times the operation has been running and been stopped.
		/// </summary>
		public UInt64 Count { get; private set; }

		/// <summary>
		/// Gets the timeout set for the operation. Timeout is zero if the object has not been started yet.
		/// </summary>
		public Int32 Timeout { get; private set; }

		/// <summary>
		/// Returns true if the operation timed out.
		/// </summary>
		public Boolean TimedOut { get; private set; }

		/// <summary>
		/// Returns true if the operation is currently being observed.
		/// </summary>
		public Boolean IsRunning
		{
			get { return durationTimer.IsRunning; }
		}

		/// <summary>
		/// Gets the total elapsed time of the operation, in milliseconds.
		/// </summary>
		public Int64 ElapsedMilliseconds
		{
			// The sum of every Start-to-Stop interval since the last Reset, including one still
			// running.
			get { return durationTimer.ElapsedMilliseconds; }
		}


		#endregion // ctor and related properties

		#region Events

		/// <summary>
		/// Represents a method that will be called when an operation has timed out.
		/// </summary>
		public event EventHandler<OperationTimedOutEventArgs> OperationTimedOut;

		/// <summary>
		/// Raises the <see cref="OperationTimedOut"/> event.
		/// </summary>
		/// <param name="e">A <see cref="TORRELIO.Common.TimedOperation.OperationTimedOutEventArgs"/> arguments that contains the event data.</param>
		protected virtual void OnOperationTimedOut(OperationTimedOutEventArgs e)
		{
			// Reading the delegate once into a local avoids a race in which the last handler
			// unsubscribes between the null check and the call.
			var handler = Volatile.Read(ref OperationTimedOut);
			if (handler != null)
			{
				handler(this, e);
			}
		}


		#endregion // Events

		#region ctor, Finalize, Dispose etc.
		
		/// <summary>
		/// Constructs an instance of the class and starts the timer.
		/// </summary>
		/// <param name="timeout">The timeout value that raises the <see cref="OperationTimedOut"/> event. Can be 0 (zero), which is default, and signals that no timeout is wanted.</param>
		public TimedOperation(Int32 timeout = 0)
		{
			Count = 0;
			// Zero or a negative value means no timer is ever created, because Start arms one only
			// when Timeout > 0.
			Timeout = timeout;
			durationTimer = new Stopwatch();
			timeoutTimer = null;
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~TimedOperation()
		{
			// Finalization passes false, so the timer, itself a managed object, is not touched.
			Dispose(disposing: false);
		}

		/// <summary>
		/// Releases the resources used by this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the unmanaged resources used by this instance and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">Set to true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(Boolean disposing)
		{
			if (!isDisposed)
			{
				if (disposing)
				{
					// free managed resources
					if (timeoutTimer != null)
					{
						timeoutTimer.Dispose();
					}
				}

				isDisposed = true;
			}
		}


		#endregion // ctor, Finalize, Dispose etc.

		#region Other methods

		/// <summary>
		/// Starts the observation of the operation as if it were starting its execution.
		/// </summary>
		public void Start()
		{
			if (isDisposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}

			//
			// Start durationtimer and create a timer for the timeout if the operation is not already running.
			//
			if (!durationTimer.IsRunning)
			{
				// Each new run starts with TimedOut cleared; calling Start while already running
				// changes nothing.
				TimedOut = false;
				durationTimer.Start();
				if (Timeout > 0)
				{
					// The due time is Timeout ms and the period is -1, so the callback runs once
					// on a thread-pool thread. With Timeout 500, it fires 500 ms after this Start
					// unless Stop disposes the timer first; time accumulated before this Start
					// does not shorten it.
					timeoutTimer = new Timer(
						item =>         // State object -- can be used to filter method to execute.
						{
							//
							// Create arguments and raise event.
							//
							TimedOut = true;
							var args = new OperationTimedOutEventArgs(Timeout);
							OnOperationTimedOut(args);

							//
							// Stop the timeout timer.
							//
							timeoutTimer.Dispose();
						},
						null,           // no state object
						Timeout,        // Timeout value
						-1);            // Do not repeat
				}
			}
		}

		/// <summary>
		/// Stops the observation of the operation as if it were finished
		/// </summary>
		public void Stop()
		{
			//
			// Stop the duration timer if the operation is running.
			//
			if (durationTimer.IsRunning)
			{
				// Count rises only on a Stop that ends a running observation, so repeated Stop
				// calls count once.
				Count++;
				durationTimer.Stop();
			}

			//
			// Stop the timer clock.
			//
			if (timeoutTimer != null)
			{
				timeoutTimer.Dispose();
			}
		}

		/// <summary>
		/// Stops the observation of the operation as if it were a new operation that will have to be restarted to continue observation.
		/// </summary>
		public void Reset()
		{
			// Stop runs first, so a running observation is counted and its timer disarmed before
			// the elapsed time is cleared.
			Stop();
			durationTimer.Reset();
			TimedOut = false;
		}

		/// <summary>
		/// Resets the observation of the operation and starts it again.
		/// </summary>
		public void Restart()
		{
			Reset();
			Start();
		}


		#endregion // Other methods

		#region OperationTimedOutEventArgs class

		/// <summary>
		/// The event data used by the <see cref="TimedOperation.OperationTimedOut"/> event.
		/// </summary>
		public class OperationTimedOutEventArgs : EventArgs
		{
			/// <summary>
			/// Gets or sets the timeout value.
			/// </summary>
			public Int32 Timeout { get; set; }


			/// <summary>
			/// Constructs an instance of the class.
			/// </summary>
			/// <param name="timeout"></param>
			public OperationTimedOutEventArgs(Int32 timeout)
			{
				Timeout = timeout;
			}
		}


		#endregion // OperationTimedOutEventArgs class
	}
}
