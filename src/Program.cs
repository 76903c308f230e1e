/*
 * Finds every mod config XML beneath the executable's folder and regenerates its INI files beside
 * it; a failure is logged and counted without stopping the others.
 */
using System;
using System.IO;
using System.Reflection;
using CCModConfig;

namespace CCModPackUpdater
{
	internal class Program
	{
		private static int Main(string[] args)
		{
			int numExceptions = 0;
			string appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			
			foreach (string configFile in Directory.GetFiles(appPath, "CostumeCustomizerModConfig.xml", SearchOption.AllDirectories))
			{
				try
				{
					Console.Out.WriteLine("Regenerating : " + configFile + ".");

					// GetFiles already returns paths rooted at appPath, so Combine yields
					// configFile unchanged.
					string configPath = Path.Combine(appPath, configFile);
					string directory = Path.GetDirectoryName(configPath);
					
					CCModConfig.INIGenerator generator = new CCModConfig.INIGenerator(ModProjectConfig.ParseConfig(configPath), Properties.Settings.Default.CostumeSlots);
					generator.GenerateINIs(directory);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine("Failed to export INI files for config: " + configFile);
					Console.Out.WriteLine("Failed to export INI files for config: " + configFile + ".\nError: " + e.Message);
					Console.Out.WriteLine("Exception: " + e.ToString());

					++numExceptions;
				}
			}

			// Exit code is the failure count: zero when every config succeeded or none was found.
			return numExceptions;
		}
	}
}
