/*
 * Writes real files with chosen sizes, times and attributes, then runs the engine's arrangement
 * through engine_arrange. It checks the FileEntry values passed to the
 * CompareFilesForArrangementEvent handler and the order that comes back. When no handler is
 * subscribed, the engine's own order must stand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BelnoVex;
using Xunit;

public class ArrangementTests
{
	static string MakeFile(string folder, string name, int size, DateTime written, DateTime accessed)
	{
		string path = Path.Combine(folder, name);
		// Zero-filled content; only the length matters, since it drives both Size and the sector
		// addresses.
		File.WriteAllBytes(path, new byte[size]);
		File.SetLastWriteTime(path, written);
		File.SetLastAccessTime(path, accessed);
		return path;
	}

	[Fact]
	public void EveryFieldArrivesAndTheHandlerDecidesTheOrder()
	{
		string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		string[] files =
		{
			MakeFile(folder, "large.bin", 5000, new DateTime(2021, 3, 4, 5, 6, 7), new DateTime(2022, 1, 2, 3, 4, 5)),
			MakeFile(folder, "small.bin", 10, new DateTime(2020, 12, 31, 23, 59, 58), new DateTime(2023, 6, 7, 8, 9, 10)),
			MakeFile(folder, "middle.bin", 2049, new DateTime(2019, 7, 8, 9, 10, 11), new DateTime(2024, 2, 29, 12, 0, 0))
		};
		// Fully qualified because BelnoVex also has a FileAttributes type; only small.bin is
		// read-only, which the attribute check below expects.
		File.SetAttributes(files[1], System.IO.FileAttributes.ReadOnly);
		Dictionary<string, FileEntry> seen = new Dictionary<string, FileEntry>();
		int[] order = new int[3];

		using (Burner burner = new Burner())
		{
			burner.CompareFilesForArrangementEvent += (s, e) =>
			{
				Assert.Same(burner, s);
				seen[e.m_file1.Name] = e.m_file1;
				seen[e.m_file2.Name] = e.m_file2;
				// Sorting ascending by size (small.bin 10, middle.bin 2049, large.bin 5000) gives
				// the indexes 1, 2, 0 checked after the call.
				return e.m_file1.Size < e.m_file2.Size;
			};
			Assert.Equal(0, Engine.engine_arrange(files, 3, order));
		}

		Assert.Equal(new[] { 1, 2, 0 }, order);
		// large.bin needs ceil(5000/2048) = 3 sectors starting at address 0, small.bin takes one
		// sector at 3, so middle.bin starts at 4.
		int[] addresses = { 0, 3, 4 };	// sectors of 2048 bytes, in the given order
		for (int i = 0; i < 3; i++)
		{
			FileEntry entry = seen[Path.GetFileName(files[i])];
			Assert.Equal(folder, entry.Path);
			Assert.Equal(files[i], entry.Origin);
			Assert.Equal(addresses[i], entry.Address);
			Assert.Equal(new FileInfo(files[i]).Length, entry.Size);
			Assert.Equal(i == 1 ? BelnoVex.FileAttributes.ReadOnly : 0, entry.Attributes);
			Assert.Equal(File.GetLastWriteTime(files[i]), entry.DateTime.ToDateTime());
			Assert.Equal(File.GetLastAccessTime(files[i]), entry.AccessTime.ToDateTime());
			// Creation time is never set, so it is compared with whatever the file system reports.
			Assert.Equal(File.GetCreationTime(files[i]), entry.CreationTime.ToDateTime());
		}
	}

	[Fact]
	public void WithoutAHandlerTheEngineKeepsItsOrder()
	{
		string[] files = { Path.GetTempFileName(), Path.GetTempFileName() };
		File.WriteAllBytes(files[0], new byte[200]);
		File.WriteAllBytes(files[1], new byte[100]);
		int[] order = new int[2];
		// The Burner is created only so engine_arrange has an engine to run against; the second
		// file is smaller, yet without a handler the order stays 0, 1.
		using (new Burner())
		{
			Assert.Equal(0, Engine.engine_arrange(files, 2, order));
		}
		Assert.Equal(new[] { 0, 1 }, order);
	}
}
