// Stands in for the host vision program's translation table: it returns the English text it is given.
namespace ECVS.LanguageManager
{
    public class Language
    {
        public static Language Instance { get; } = new Language();

        public string GetLanText(string text) => text;
    }
}
