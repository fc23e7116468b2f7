/*
 * Maps locale names to the Locale enum and keeps fallback texts. The enum values are cached once
 * in localeSet, and AllLocales holds their lowercase names in the same order. TryParseLocale turns
 * a string into a Locale through that shared index and falls back to Locale.En.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.General;

namespace GarriNix.Extension
{
    public static class LocaleExtensions
    {
        public const Locale DEFAULT_LOCALE = Locale.En;

        /// <summary>
        /// AllLocales is built from this array and must stay index-aligned with it. Static
        /// initializers run in textual order, so this field has to stay above AllLocales.
        /// </summary>
        public static readonly Locale[] localeSet = System.Enum.GetValues(typeof(Locale)).Cast<Locale>().ToArray();

        /// <summary>
        /// Данное значение говорит, что для данного ключа перевод не найден и нужно найти перевод в настройках по умолчанию.
        /// </summary>
        public static List<string> notTranslatedWords = new List<string>
        {
            null, "NO_TRANSLATION_CN"
        };

        /// <summary>
        /// Массив из всех доступных локалей, приведенных к нижнему регистру.
        /// </summary>
        public static List<string> AllLocales { get; } = (from a in localeSet select a.ToStringLowerCase()).ToList();

        public static Dictionary<string, string> defaultWordsDictionary = new Dictionary<string, string>
        {
            {"sys-accept", "Accept"},
            {"sys-back", "Back"},
            {"sys-cancel", "Cancel"},
            {"sys-close", "Close"},
            {"sys-error", "Error"},
            {"sys-loading", "Loading"},
            {"sys-next", "Next"},
            {"sys-resume", "Resume"},
            {"sys-retry", "Retry"},
            {"sys-success", "Success"},
            {"sys-unavailable", "Unavailable"},
            {"sys-connecting", "Connecting"},
            {"sys-tap-skip", "Tap to skip"},
            {"sys-connection-error", "Connection error"},
            {"sys-please-check-your-connection-and-try-again", "Please check your connection and try again"},
        };

        public static string ToStringLowerCase(this Locale source)
        {
            return source.ToString().ToLower();
        }

        /// <summary>
        /// Matching is case-insensitive because the input is lowercased before comparison. For
        /// example, "EN" becomes "en", which is found at the index of Locale.En in AllLocales, and
        /// that same index is read from localeSet. Null, empty or unknown input returns
        /// DEFAULT_LOCALE instead of failing.
        /// </summary>
        public static Locale TryParseLocale(this string source)
        {
            if (string.IsNullOrEmpty(source))
                return DEFAULT_LOCALE;
            var lowCase = source.ToLower();
            var comparisonIndex = AllLocales.FindIndex(a => string.Equals(a, lowCase));
            return comparisonIndex == -1 ? DEFAULT_LOCALE : localeSet[comparisonIndex];
        }
    }
}
