/*
 * Tracks an operation that something else finishes by calling Complete. Complete sets the
 * completed flag and signals any wait handle under a shared lock, then runs the callback. The wait
 * handle is made only when a caller asks for it.
 */
namespace LanneDex.CrossFire.Common.ClientInterfaceLayer {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Threading;

	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
	internal class CallbackAsyncResult : IAsyncResult, IDisposable {
		private object guard = new object();
		private AsyncCallback callback;
		private object state;
		private ManualResetEvent waithandle;
		private bool complete;

		public CallbackAsyncResult(AsyncCallback callback, object state) {
			this.callback = callback;
			this.state = state;
		}

		/// <summary>
		/// The callback runs on the thread that calls Complete, after the lock is released.
		/// </summary>
		public void Complete() {
			lock (this.guard) {
				this.complete = true;

				if (this.waithandle != null) {
					this.waithandle.Set();
				}
			}

			if (this.callback != null) {
				this.callback(this);
			}
		}

		#region IAsyncResult Members

		public object AsyncState {
			get { return this.state; }
		}

		public WaitHandle AsyncWaitHandle {
			get {
				if (this.waithandle == null) {
					lock (this.guard) {
						if (this.waithandle == null) {
							// The event starts in the current completed state, read under the lock
							// Complete uses, so a handle made after completion is already
							// signalled and a late waiter does not block.
							this.waithandle = new ManualResetEvent(this.complete);
						}
					}
				}

				return this.waithandle;
			}
		}

		public bool CompletedSynchronously {
			get { return false; }
		}

		public bool IsCompleted {
			get { return this.complete; }
		}

		#endregion IAsyncResult Members

		#region IDisposable Members   

		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			// A handle exists only if some caller read AsyncWaitHandle.
			if (this.waithandle != null) {
				this.waithandle.Close();
			}
		}

		#endregion IDisposable Members
	}
}
