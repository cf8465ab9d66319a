/*
 * Thrown to stop a run once cancellation is requested; GreplaceOption.CheckCancel throws it.
 */
using System;

namespace CybeRix.Greplace {
	public class CanceledException : ApplicationException {
		public CanceledException() {
		}
	}
}
