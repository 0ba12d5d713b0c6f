namespace ZaldeVel
{
    /// <summary>
    /// A text shown in a list (LongName) with the value behind it (ShortName), for combo boxes
    /// bound with DisplayMember "LongName" and ValueMember "ShortName".
    /// </summary>
    class ListValues
    {
        public string LongName { get; }
        public string ShortName { get; }

        public ListValues(string longName, string shortName)
        {
            LongName = longName;
            ShortName = shortName;
        }
    }
}
