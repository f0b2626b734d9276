// Stand-in for the Garretor internationalization library: it keeps the language it is given.
namespace Garretor.Internationalization
{
    public static class GlobalInternationalizationManager
    {
        public static LanguageManager Language { get; } = new LanguageManager();
    }

    public class LanguageManager
    {
        public string CurrentLanguage { get; private set; } = "zh_ww";

        public void SetCurrentLanguage(string language) => CurrentLanguage = language;
    }
}
