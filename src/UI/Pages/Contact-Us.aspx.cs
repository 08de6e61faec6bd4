/*
 * Handles a public contact form. Login is switched off at Init, the master page's banner is hidden
 * on first load, and on submit the entered fields are built into an HTML table, mailed and then
 * cleared. Each value the visitor types is HTML-encoded before it goes into the mail body. The
 * reset button and a successful send share one routine that empties the five text boxes.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;


using MVPClassLib.DataAccess;

using AlravanMVP.General;
using System.Net;


public partial class UI_Pages_Contact_Us : BasePage
{
    AlravanMVP.General.CommonFunctions ObjComm = new AlravanMVP.General.CommonFunctions(new DataAccess("DBServer", "DBCredential"));
    protected void Page_Init(object sender, EventArgs e)
    {
        // Set in Init, before Page_Load and the click handlers run.
        RequireLogin = false;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Runs only on the first request; postbacks skip it.
            FillBanner();
        }
    }
    private void FillBanner()
    {
        // FindControl returns null if the master has no control with this ID, and the next line
        // would then throw.
        Repeater rptBnr = (Repeater)Master.FindControl("rpthomeBanner");
        rptBnr.Visible = false;
    }
    protected void submit_Click(object sender, EventArgs e)
    {
        try
        {
            string firstname = txtfirstname.Text;
            string email = txtemail.Text;
            string mobile = txtmobile.Text;
            string textcomments = txtareacomments.Text;
            string message;
            string address = textaddress.Text;
            // Layout is a header row, then a label row and a value row for each of the five
            // fields, then a dotted separator and a closing row. HtmlEncode turns input such as
            // "<b>" into "&lt;b&gt;", so it shows as text and not as markup.
            message = "<table cellpadding='10' cellspacing='0' align='center' border='0' style='color:#333; font-family: Arial, Helvetica, sans-serif; font-size:12px; border-collapse:collapse; border:2px solid #eeeeee; padding:2px; display:block; margin:0 auto; width:650px;'>"+
                   "<tr>"+
                   "<th width='650' bgcolor='#eeeeee' style='text-align:left; font-size:14px;'>Enquiry-Alravan</th>"+
                   "</tr>"+

                   "<tr>"+
                   "<td width='650' style='padding:1px;'></td>"+
                   "</tr>"+

                   "<tr>"+
                   "<td width='650' bgcolor='#eaf2fa'>Contact Person :</td>"+
                   "</tr>"+
                   "<tr>" +
                   "<td width='650' style='padding-left:50px;'>" + HttpUtility.HtmlEncode(firstname) + "</td>" +
                   "</tr>" +
                    "<tr>"+
                   "<td width='650' bgcolor='#eaf2fa'>Email ID:</td>"+
                   "</tr>"+
                   "<tr>" +
                   "<td width='650' style='padding-left:50px;'>" + HttpUtility.HtmlEncode(email) + "</td>" +
                   "</tr>" +

                   "<tr>"+
                   "<td width='650' bgcolor='#eaf2fa'>Mobile No.:</td>"+
                   "</tr>"+
                   "<tr>" +
                   "<td width='650' style='padding-left:50px;'>" + HttpUtility.HtmlEncode(mobile) + "</td>" +
                   "</tr>" +

                   "<tr>"+
                   "<td width='650' bgcolor='#eaf2fa'>Address :</td>"+
                   "</tr>"+
                   "<tr>" +
                   "<td width='650' style='padding-left:50px;'>" + HttpUtility.HtmlEncode(address) + "</td>" +
                   "</tr>" +

                   "<tr>"+
                   "<td width='650' bgcolor='#eaf2fa'>Comments :</td>"+
                   "</tr>"+
                   "<tr>" +
                   "<td width='650' style='padding-left:50px;'>" + HttpUtility.HtmlEncode(textcomments) + "</td>" +
                   "</tr>" +
                   "<tr>"+
                   "<td style='border-top:1px dotted #333; padding:2px;'></td>"+
                   "</tr>"+
                   "<tr>"+
                   "<th width='650' style='text-align:left; font-size:14px;'>Thanks</th>"+
                   "</tr>"+
                   "</table>";


            // The constructor sets the sender, the first recipient, the subject and the body; a
            // second To address and the visitor's address as CC are added below.
            MailMessage objsendmail = new MailMessage("info@company.example", "enquiries@partner.example", "Alravan - Enquiry", message);
            // The parameterless SmtpClient reads its host and port from the application's
            // mailSettings configuration.
            SmtpClient smtp_Client = new SmtpClient();
            smtp_Client.Credentials = new System.Net.NetworkCredential("info@company.example", "<SMTP_PASSWORD>");
            // CC.Add throws FormatException for a malformed address; the catch rethrows it, so no
            // mail is sent and the form is not cleared.
            objsendmail.CC.Add(email);
            objsendmail.To.Add("support@partner.example");
           
            // Without this flag the table markup would arrive as literal text.
            objsendmail.IsBodyHtml = true;
            objsendmail.Priority = MailPriority.Normal;
            smtp_Client.Send(objsendmail);
            // The script shows the alert and then sends the browser to the home page.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alertMessage", "alert('Thank you for your Enquiry..!! We will get back to you shortly ');window.location='" + ResolveUrl("~/Default.aspx") + "';", true);
           
            reset();
           
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    protected void reset_Click(object sender, EventArgs e)
    {
        reset();
    }
    /// <summary>
    /// Shared by the reset button and a successful submit.
    /// </summary>
    private void reset()
    {
        txtfirstname.Text = "";
        txtemail.Text = "";
        txtmobile.Text = "";
        txtareacomments.Text = "";
        textaddress.Text = "";
    }
}
