/*
 * Declares one public class with no fields, properties or methods.
 */
namespace PST_Office365_Convertor
{
    public class FolderInfoClass
    {
    }
}
