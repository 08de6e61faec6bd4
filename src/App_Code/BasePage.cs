/*
 * Page base class that sends visitors who are not signed in to the forms-authentication login page
 * while loading.
 */
using System;
using System.Web.Security;
using System.Web.UI;

public class BasePage : Page
{
    /// <summary>
    /// Starts true, so derived pages are protected unless they set it to false.
    /// </summary>
    private bool requireLogin = true;

    public bool RequireLogin
    {
        get { return requireLogin; }
        set { requireLogin = value; }
    }

    protected override void OnLoad(EventArgs e)
    {
        if (RequireLogin && !User.Identity.IsAuthenticated)
        {
            FormsAuthentication.RedirectToLoginPage();
        }
        base.OnLoad(e);
    }
}
