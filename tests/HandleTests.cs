using System;
using System.Threading;
using BelnoVex;
using Xunit;

public class HandleTests
{
	static Func<int, IDisposable>[] Wrappers(Burner burner)
	{
		return new Func<int, IDisposable>[]
		{
			h => new DiskDirectory(burner, (IntPtr)h),
			h => new DiskSession(burner, (IntPtr)h),
			h => new CDText(burner, h),
			h => new ExtendedDeviceCapabilities(burner, h),
			h => new NetworkTags(burner, h)
		};
	}

	[Fact]
	public unsafe void DisposingAWrapperTwiceReleasesItsHandleOnce()
	{
		using (Burner burner = new Burner())
		{
			Func<int, IDisposable>[] wrappers = Wrappers(burner);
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

	[Fact]
	public unsafe void AWrapperLeftUndisposedReleasesItsHandleWhenCollected()
	{
		using (Burner burner = new Burner())
		{
			int[] live = new int[5];
			for (int kind = 0; kind < live.Length; kind++)
				Engine.engine_handle_counts(kind, out live[kind], out int refused);

			// Made and dropped on a thread that has ended, so no stack still holds them.
			Thread thread = new Thread(() =>
			{
				Func<int, IDisposable>[] wrappers = Wrappers(burner);
				for (int kind = 0; kind < wrappers.Length; kind++)
					wrappers[kind](Engine.engine_new_handle(burner.GetFoxBurner(), kind));
			});
			thread.Start();
			thread.Join();
			GC.Collect();
			GC.WaitForPendingFinalizers();

			for (int kind = 0; kind < live.Length; kind++)
			{
				Engine.engine_handle_counts(kind, out int liveAfter, out int refused);
				Assert.Equal(live[kind], liveAfter);
			}
		}
	}
}
