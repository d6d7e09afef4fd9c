using System.Runtime.InteropServices;
using Xunit;

// One engine and one dialog at a time: the stand-in plays its jobs on the newest engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The stand-in engine's entries that play the engine's part (stubs/engine/engine.c).
/// </summary>
static unsafe class Engine
{
	internal const int Directory = 0, Session = 1, CDText = 2, Capabilities = 3, Tags = 4;

	[DllImport("engine")]
	internal static extern int engine_play_burn(string[] paths, int count);
	[DllImport("engine")]
	internal static extern int engine_arrange(string[] paths, int count, int[] order);
	[DllImport("engine")]
	internal static extern int engine_new_handle(BelnoVex.NewSDK.FoxBurner* burner, int kind);
	[DllImport("engine")]
	internal static extern void engine_handle_counts(int kind, out int live, out int refused);
	[DllImport("engine")]
	static extern int ol(BelnoVex.NewSDK.FoxBurner* burner, int tags, int field, KString* text);

	/// <summary>
	/// One string of network tags: 0 category, 1 artist, 2 title, 3 disc ID, 4 + n track n.
	/// </summary>
	internal static string Tag(BelnoVex.Burner burner, int tags, int field)
	{
		KString text;
		Assert.Equal(0, ol(burner.GetFoxBurner(), tags, field, &text));
		return Module1.to_string_t(Module1.ka(&text));
	}
}
