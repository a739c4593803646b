namespace Javelins
{
    /// <summary>
    /// Passed as a tag in a setting's description. The loader's settings manager reads a class of
    /// this name for hints on how to show the setting.
    /// </summary>
    internal sealed class ConfigurationManagerAttributes
    {
        public bool? ShowRangeAsPercent;
    }
}
