/*
 * For each handle kind, wraps a new native handle and disposes the wrapper twice. The engine's
 * live and refused counts must end where they started.
 */
using System;
using BelnoVex;
using Xunit;

public class HandleTests
{
	[Fact]
	public unsafe void DisposingAWrapperTwiceReleasesItsHandleOnce()
	{
		using (Burner burner = new Burner())
		{
			// The wrapper order follows the kind numbers 0 to 4 that engine_new_handle receives.
			Func<int, IDisposable>[] wrappers =
			{
				h => new DiskDirectory(burner, (IntPtr)h),
				h => new DiskSession(burner, (IntPtr)h),
				h => new CDText(burner, h),
				h => new ExtendedDeviceCapabilities(burner, h),
				h => new NetworkTags(burner, h)
			};
			for (int kind = 0; kind < wrappers.Length; kind++)
			{
				Engine.engine_handle_counts(kind, out int live, out int refused);
				IDisposable wrapper = wrappers[kind](Engine.engine_new_handle(burner.GetFoxBurner(), kind));

				wrapper.Dispose();
				wrapper.Dispose();

				Engine.engine_handle_counts(kind, out int liveAfter, out int refusedAfter);
				Assert.Equal(live, liveAfter);
				Assert.Equal(refused, refusedAfter);
			}
		}
	}
}
