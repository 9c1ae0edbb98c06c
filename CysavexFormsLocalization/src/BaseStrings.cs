using System.Globalization;
using System.Resources;
using System.Threading;

namespace CysavexFormsLocalization
{
    /// <summary>
    /// Base of the MyStrings classes: reads a string by key from the subclass's Strings resource, in the
    /// language of the current thread (a culture without resources of its own falls back to the neutral
    /// English ones).
    /// </summary>
    public abstract class BaseStrings
    {
        private ResourceManager resourceManager;

        /// <summary>
        /// The resource base name (for example "Reader_CN_Generator.Strings") in the subclass's assembly.
        /// </summary>
        protected abstract string GetStringsResx();

        protected string Get(string key)
        {
            if (resourceManager == null)
            {
                resourceManager = new ResourceManager(GetStringsResx(), GetType().Assembly);
            }

            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            return resourceManager.GetString(key, culture);
        }
    }
}
