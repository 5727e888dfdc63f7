namespace Telbetra.Version6
{
    /// <summary>
    /// The native converter: holds the code page in which version 6 wrote its text.
    /// </summary>
    internal struct CVersion6ToWideCharConverter
    {
        public int codePage;
    }
}
