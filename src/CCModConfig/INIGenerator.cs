/*
 * Writes a costume INI file for each costume in a parsed ModProjectConfig and each slot from 1 to
 * the slot count given at construction. Each file carries the mod name, the character, the slot
 * number and the costume's file.
 */
using System.IO;

namespace CCModConfig
{
	public class INIGenerator
	{
		private ModProjectConfig config;
		private int costumeSlots;

		public INIGenerator(ModProjectConfig config, int costumeSlots)
		{
			this.config = config;
			this.costumeSlots = costumeSlots;
		}

		public void GenerateINIs(string directory)
		{
			foreach (Costume costume in config.Costumes)
			{
				// With two costumes and two slots this writes four files, such as Hero_Slot1.ini
				// and Hero_Slot2.ini. A slot count below 1 writes nothing, and two costumes for
				// one character overwrite each other's files.
				for (int slot = 1; slot <= costumeSlots; ++slot)
				{
					string[] lines = { "[Costume]", "Mod=" + config.Name, "Character=" + costume.Character, "Slot=" + slot, "File=" + costume.File };
					File.WriteAllLines(Path.Combine(directory, costume.Character + "_Slot" + slot + ".ini"), lines);
				}
			}
		}
	}
}
