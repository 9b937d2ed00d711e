using System;

/// <summary>
/// The licence and validity checks.
/// </summary>
internal static class FileChecker
{
    /// <summary>
    /// Checks the licence data against the licence folder. No licence data ships with this
    /// program, so the check refuses.
    /// </summary>
    public static bool aad(string licenceData, string folder, int days)
    {
        return false;
    }

    /// <summary>
    /// Passes while the date has not passed; otherwise the message names the date.
    /// </summary>
    public static bool Check(DateTime date, ValidationRule rule, out string message)
    {
        message = string.Format(rule.Message(), date.ToShortDateString());
        return date.Date >= DateTime.Today;
    }

    /// <summary>
    /// A required rule refuses with the given text as its message.
    /// </summary>
    public static bool Check(string text, ValidationRule rule, out string message)
    {
        message = text;
        return !rule.Required();
    }
}
