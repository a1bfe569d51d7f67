namespace InternalMobileMAUI;

/// <summary>
/// Where App.CreateExceptionFile keeps the exceptions, under FileSystem.AppDataDirectory.
/// </summary>
public static class ConstantConfig
{
    public const string ExceptionFilesFolderName = "Exceptions";
    public const string ExceptionContentFile = "ExceptionContent.txt";
}
