namespace quaviVio.BaseClasses
{
    /// <summary>
    /// Common base of the program's service singletons, such as AttachmentManager.
    /// </summary>
    public class BaseClass
    {
    }
}
