namespace RALNONO.LibraryBug
{
    public class DatabaseBug
    {
        /// <summary>
        /// The code of a bug is the name of its enum value.
        /// </summary>
        public static Bug Get(Bug.Enum en)
        {
            return new Bug { code = en.ToString() };
        }
    }
}
