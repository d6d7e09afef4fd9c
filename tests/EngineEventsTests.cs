/*
 * Plays a burn of two files through engine_play_burn and records every Burner event as text. The
 * test checks the exact sequence of events and that each sender is the Burner itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BelnoVex;
using Xunit;

public class EngineEventsTests
{
	[Fact]
	public void PlayedBurnRaisesEveryEventInOrderWithTheBurnerAsSender()
	{
		string first = Path.GetTempFileName(), second = Path.GetTempFileName();
		File.WriteAllBytes(first, new byte[3000]);
		File.WriteAllBytes(second, new byte[1000]);
		List<string> events = new List<string>();
		using (Burner burner = new Burner())
		{
			EventHandler<ProcessEventArgs> onProcess = (s, e) => { Assert.Same(burner, s); events.Add("process " + e.m_fPercent + " " + e.m_dBytesWritten + "/" + e.m_dImageSize); };
			burner.ProcessEvent += onProcess;
			burner.BurnFileEvent += (s, e) => { Assert.Same(burner, s); events.Add("file " + e.m_strFileName); };
			burner.FinalizeEvent += (s, e) => { Assert.Same(burner, s); events.Add("finalize"); };
			burner.StartVerifyEvent += (s, e) => { Assert.Same(burner, s); events.Add("verify"); };
			burner.VerifyDoneEvent += (s, e) => { Assert.Same(burner, s); events.Add("verified " + e.m_nNumErrors); };
			burner.JobDoneEvent += (s, e) => { Assert.Same(burner, s); events.Add("done"); };

			// The list is checked only after this call returns, so every event must have been
			// raised by then.
			Assert.Equal(0, Engine.engine_play_burn(new[] { first, second }, 2));
		}

		// 3000 + 1000 bytes give an image of 4000, so after the first file 3000/4000 is 75
		// percent.
		Assert.Equal(new[] { "process 0 0/4000", "file " + first, "process 75 3000/4000", "file " + second, "process 100 4000/4000",
			"finalize", "verify", "verified 0", "done" }, events);
	}
}
