namespace XPressEntry
{
    /// <summary>
    /// How RFID scans are evaluated into activity; the settings store it as its number
    /// (cSettingsVariables.IRFIDEvaluationMethod).
    /// </summary>
    public enum eRFIDEvaluationMethod
    {
        xLastScanQuantityPerPersonaWithMinimum = 0
    }
}
