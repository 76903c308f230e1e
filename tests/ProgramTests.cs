/*
 * Runs the program assembly's entry point against a pack folder holding one valid and one
 * malformed config. It checks the return value and the exact INI lines written for the valid
 * config.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace CCModPackUpdater.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void MainRegeneratesGoodConfigsAndCountsFailedOnes()
		{
			Assembly program = typeof(CCModConfig.INIGenerator).Assembly;
			// The folder is deleted first so files left by an earlier run cannot change the file
			// count checked below.
			string pack = Path.Combine(Path.GetDirectoryName(program.Location), "pack");
			if (Directory.Exists(pack))
			{
				Directory.Delete(pack, true);
			}
			string good = Directory.CreateDirectory(Path.Combine(pack, "red", "jackets")).FullName;
			string broken = Directory.CreateDirectory(Path.Combine(pack, "broken")).FullName;
			File.WriteAllText(Path.Combine(good, "CostumeCustomizerModConfig.xml"), "<ModProject Name=\"Red Jackets\"><Costume Character=\"Hero\" File=\"hero_red.pak\" /><Costume Character=\"Rival\" File=\"rival_red.pak\" /></ModProject>");
			File.WriteAllText(Path.Combine(broken, "CostumeCustomizerModConfig.xml"), "<ModProject>");

			// The expected result of 1 matches the one malformed config.
			Assert.Equal(1, program.EntryPoint.Invoke(null, new object[] { new string[0] }));
			// Five files means the config XML plus two characters times two slots, the slot count
			// the loop below also assumes.
			Assert.Equal(5, Directory.GetFiles(good).Length);
			foreach (string character in new string[] { "Hero", "Rival" })
			{
				for (int slot = 1; slot <= 2; ++slot)
				{
					string[] expected = { "[Costume]", "Mod=Red Jackets", "Character=" + character, "Slot=" + slot, "File=" + character.ToLower() + "_red.pak" };
					Assert.Equal(expected, File.ReadAllLines(Path.Combine(good, character + "_Slot" + slot + ".ini")));
				}
			}
		}
	}
}
