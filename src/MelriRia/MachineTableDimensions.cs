/*
 * The grid's column and row counts, both zero until set.
 */
namespace MelriRia
{
	public class MachineTableDimensions
	{
		public int numOfColumns;
		public int numOfRows;
	}
}
