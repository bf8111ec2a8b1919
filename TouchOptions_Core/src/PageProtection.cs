namespace TouchOptions_Core
{
    /// <summary>
    /// Win32 page protection for importingDll.CreateFileMapping.
    /// </summary>
    public enum PageProtection : uint
    {
        ReadWrite = 0x04
    }
}
