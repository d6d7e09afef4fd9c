using System;
using System.IO;
using System.Runtime.InteropServices;
using BelnoVex;

/// <summary>
/// Plays a burn of the files on the command line through the stand-in engine and prints the
/// Burner's events, then arranges the files smallest first. With "tags" as the only argument it
/// opens the "Tags from network" dialog for drive 0 instead.
/// </summary>
static class Program
{
	// The stand-in engine's entries that play the engine's part (stubs/engine).
	[DllImport("engine")]
	static extern int engine_play_burn(string[] paths, int count);
	[DllImport("engine")]
	static extern int engine_arrange(string[] paths, int count, int[] order);

	static int Main(string[] args)
	{
		using (Burner burner = new Burner())
		{
			if (args.Length == 1 && args[0] == "tags")
			{
				try
				{
					NetworkTags tags = burner.CreateNetworkTags(0);
					Console.WriteLine(tags == null ? "No tags chosen." : "Tags chosen.");
					tags?.Dispose();
					return 0;
				}
				catch (InvalidOperationException e)
				{
					Console.Error.WriteLine(e.Message);
					return 1;
				}
			}

			burner.ProcessEvent += (s, e) => Console.WriteLine("progress {0:0.#}% ({1} of {2} bytes)", e.m_fPercent, e.m_dBytesWritten, e.m_dImageSize);
			burner.BurnFileEvent += (s, e) => Console.WriteLine("burn file {0}", e.m_strFileName);
			burner.FinalizeEvent += (s, e) => Console.WriteLine("finalize");
			burner.StartVerifyEvent += (s, e) => Console.WriteLine("verify start");
			burner.VerifyDoneEvent += (s, e) => Console.WriteLine("verify done, {0} errors", e.m_nNumErrors);
			burner.JobDoneEvent += (s, e) => Console.WriteLine("job done");
			burner.CompareFilesForArrangementEvent += (s, e) => e.m_file1.Size < e.m_file2.Size;

			if (engine_play_burn(args, args.Length) != 0)
			{
				Console.Error.WriteLine("The files cannot be read.");
				return 1;
			}

			int[] order = new int[args.Length];
			engine_arrange(args, args.Length, order);
			Console.WriteLine("arranged, smallest first:");
			foreach (int i in order)
			{
				Console.WriteLine("  {0} ({1} bytes)", args[i], new FileInfo(args[i]).Length);
			}
		}
		return 0;
	}
}
