/*
 * Declares an empty class with no members and no state.
 */
namespace YouTube_Downloader.ApplicationRequirement
{
    public class ApplicationProperties
    {
    }
}
