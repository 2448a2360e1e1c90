// Stand-in for the Inventec framework's Inventec.Common.DateTime: a time number is the local time
// written as yyyyMMddHHmmss in a long.
using System.Globalization;

namespace Inventec.Common.DateTime
{
    public static class Get
    {
        public static long? Now()
        {
            return Convert.SystemDateTimeToTimeNumber(System.DateTime.Now);
        }
    }

    public static class Convert
    {
        public static long? SystemDateTimeToTimeNumber(System.DateTime? dateTime)
        {
            return dateTime.HasValue ? long.Parse(dateTime.Value.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture)) : (long?)null;
        }

        /// <summary>
        /// 20261213184500 gives "13/12/2026 18:45"; a number that is no time gives "".
        /// </summary>
        public static string TimeNumberToTimeStringWithoutSecond(long timeNumber)
        {
            System.DateTime dateTime;
            return System.DateTime.TryParseExact(timeNumber.ToString(CultureInfo.InvariantCulture), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime)
                ? dateTime.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture) : "";
        }
    }
}
