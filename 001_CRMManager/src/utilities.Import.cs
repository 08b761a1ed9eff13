using System;
using System.Globalization;
using System.Linq;

namespace CRMManager
{
    public static partial class utilities
    {
        /// <summary>
        /// The three-letter ISO code of a country given by its name (English or in its own language) or its two- or
        /// three-letter code, e.g. "Danmark" or "DK" gives "DNK"; "DNK" when the country is empty or unknown.
        /// </summary>
        public static string GetCountryCode(string country)
        {
            country = (country ?? "").Trim();
            RegionInfo match = Regions().FirstOrDefault(r => new[] { r.Name, r.ThreeLetterISORegionName, r.EnglishName, r.NativeName }
                .Any(n => string.Equals(n, country, StringComparison.OrdinalIgnoreCase)));
            return match == null || country == "" ? "DNK" : match.ThreeLetterISORegionName;
        }

        /// <summary>The countries the system knows, once each.</summary>
        internal static RegionInfo[] Countries() => Regions().GroupBy(r => r.ThreeLetterISORegionName).Select(g => g.First()).ToArray();

        // One region per specific culture, so a country comes once for each of its languages.
        private static RegionInfo[] Regions() => CultureInfo.GetCultures(CultureTypes.SpecificCultures)
            .Select(c => { try { return new RegionInfo(c.Name); } catch (ArgumentException) { return null; } })
            .Where(r => r != null).ToArray();
    }
}
