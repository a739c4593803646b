namespace Javelins.Utils
{
    /// <summary>
    /// An on/off setting, shown by its name in the settings file.
    /// </summary>
    public enum Toggle
    {
        On = 1,
        Off = 0
    }
}
