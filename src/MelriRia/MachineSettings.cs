using System.Collections.Generic;

namespace MelriRia
{
	/// <summary>
	/// What a machine is made of, set by whoever builds it.
	/// </summary>
	public class MachineSettings
	{
		public HeightConfiguration HEIGHT_CONFIGURATION;
		public MachineType MACHINE_TYPE;
		public string MACHINE_TAG;
		public JackpotConfiguration JACKPOT_CONFIGURATION;
		public List<int> SYMBOL_ODDS_LIST;
		public SymbolSpritesDefinitions SYMBOL_SPRITES_DEFINITIONS;
		public MachineTableDimensions MACHINE_TABLE_DIMENSIONS;

		public MachineTableDimensions GetMachineTableDimensions()
		{
			return MACHINE_TABLE_DIMENSIONS;
		}
	}
}
