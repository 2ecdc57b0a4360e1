namespace MelriRia
{
    /// <summary>
    /// Fixed after construction: both properties have private setters and are assigned only here.
    /// </summary>
    public class BonusResultEntry
    {
        /// <summary>
        /// Initialize bonus entry
        /// </summary>
        /// <param name="entryType">Bonus entry type</param>
        /// <param name="entryValue">Bonus entry value</param>
        public BonusResultEntry(BonusEntryType entryType, object entryValue)
        {
            EntryType = entryType;
            // Stored unchecked as object, null included; nothing ties it to EntryType, so readers
            // must cast.
            EntryValue = entryValue;
        }

        /// <summary>
        /// Get type of bonus entry
        /// </summary>
        public BonusEntryType EntryType { get; private set; }
        /// <summary>
        /// Get value of bonus entry as object
        /// </summary>
        public object EntryValue { get; private set; }
    }
}
