<%@ Page Title="Contact Us (India and World Wide) - Student Transport, Elivator / Escalator, Car transporters, Tanker" Language="C#" MasterPageFile="~/MasterPage/MasterPage.master"
    AutoEventWireup="true" CodeFile="Contact-Us.aspx.cs" Inherits="UI_Pages_Contact_Us" %>

<%@ MasterType VirtualPath="~/MasterPage/MasterPage.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
    <script language="javascript" type="text/javascript">
        function validateform() {
            if (document.getElementById("<% = txtfirstname.ClientID %>").value == "") {
                alert("Please Enter Your Name");
                document.getElementById("<% = txtfirstname.ClientID %>").focus();
                return false;
            }
            if (document.getElementById("<% = txtmobile.ClientID %>").value == "") {
                alert("Please Enter Your Mobile Number");
                document.getElementById("<% = txtmobile.ClientID %>").focus();
                return false;
            }
            if (document.getElementById("<% = txtmobile.ClientID %>").value != "") {
                var phoneno = /^[0-9]+$/;
                var phonenoid = document.getElementById("<% = txtmobile.ClientID %>").value;
                var matchArray = phonenoid.match(phoneno);
                if (matchArray == null) {
                    alert("Please enter only Numbers");
                    document.getElementById("<% = txtmobile.ClientID %>").focus();
                    return false;
                }
            }
            if (document.getElementById("<% = txtemail.ClientID %>").value == "") {
                alert("Please Enter Your Email ID");
                document.getElementById("<% = txtemail.ClientID %>").focus();
                return false;
            }
            var emailPat = /^[a-zA-Z0-9._-]+@([a-zA-Z0-9.-]+\.)+[a-zA-Z0-9.-]{2,4}$/;
            var emailid = document.getElementById("<% = txtemail.ClientID %>").value;
            var matchArray = emailid.match(emailPat);
            if (matchArray == null) {
                alert("Your email address seems incorrect. Please try again.");
                document.getElementById("<% = txtemail.ClientID %>").focus();
                return false;
            }
            if (document.getElementById("<% = textaddress.ClientID %>").value == "") {
                alert("Please Enter Address");
                document.getElementById("<% = textaddress.ClientID %>").focus();
                return false;
            }
            if (document.getElementById("<% = txtareacomments.ClientID %>").value == "") {
                alert("Please Enter Message");
                document.getElementById("<% = txtareacomments.ClientID %>").focus();
                return false;
            }
            if (confirm("Are you sure you want to send your enquiry ?") == true) {
                return true;
            }
            else {
                return false;
            }

        }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
 <asp:UpdatePanel ID="up" runat="server">   
    <ContentTemplate>
    <div id="contact-content-mid">
        <div class="contact">
            <asp:TextBox ID="txtfirstname" placeholder="NAME" CssClass="abs" TextMode="SingleLine"
                runat="server"></asp:TextBox>
            <asp:TextBox ID="txtmobile" runat="server" placeholder="MOBILE NO." CssClass="abs"
                TextMode="SingleLine"></asp:TextBox>
             <asp:TextBox ID="txtemail" runat="server" placeholder="EMAIL ID" CssClass="abs" TextMode="SingleLine"></asp:TextBox>
             <asp:TextBox ID="textaddress" placeholder="ADDRESS" runat="server" CssClass="textarea"
                TextMode="MultiLine" Rows="7" Width="100%"></asp:TextBox>
             <asp:TextBox ID="txtareacomments" runat="server" placeholder="MESSAGE" CssClass="textarea"
                TextMode="MultiLine" Rows="9" Width="100%"></asp:TextBox>
           <asp:Button ID="submit" runat="server" OnClientClick="return validateform();"  Text="Submit" 
                    Visible="true" onclick="submit_Click" />
                <asp:Button ID="Button1" runat="server" Text="Reset" 
                    Visible="true" onclick="reset_Click" />
            
        </div>
    </div>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
