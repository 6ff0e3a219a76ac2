namespace FT
{
    /// <summary>
    /// Base class of the site's pages.
    /// </summary>
    public class BasePageUI : System.Web.UI.Page
    {
    }
}
