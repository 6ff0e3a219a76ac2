/*
 * On first load, reads the ClientCode and RefrenceNo attributes from the posted XML field through
 * StructGen. It shows them in the two text inputs and writes them back into the hidden XML field
 * as escaped elements built by BackOfficeResponse.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;

using FT.PG.StructMapping;
using FT.PG;
using FT.PG.SendRequest;
using FT.PG.ResponseReader;

public class PaymentGateway_BackOfficePage : FT.BasePageUI
{
    protected HtmlInputHidden XML;
    protected Label lblClientId;
    protected HtmlInputText txtClientCode;
    protected Label lblRerfenceNo;
    protected HtmlInputText txtSerialNo;

    /// <summary>
    /// Method to load the controls at the time of page load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on first load, so postbacks keep whatever the inputs hold.
        if (!IsPostBack)
        {
            try
            {
                // Values come from the posted form body, not the query string.
                NameValueCollection queryCollection = Request.Form;
                StructGen objStructGen = new StructGen();
                string strRefrenceNo = objStructGen.GetAtrribute(queryCollection["XML"], "RefrenceNo");
                string strClientCode = objStructGen.GetAtrribute(queryCollection["XML"], "ClientCode");
                txtClientCode.Value = strClientCode;
                txtSerialNo.Value = strRefrenceNo;
                XML.Value = BackOfficeResponse(strClientCode, strRefrenceNo);
            }
            catch (Exception ex)
            {
                // Any failure leaves the inputs and hidden field unset and logs the full exception
                // text.
                FT.LogWriter.WriteLog("PaymentGateway_BackOfficePage", "Page_Load", ex.ToString(), "PG");
            }
        }
    }
    /// <summary>
    /// Method to Response for Back Office.
    /// </summary>
    public String BackOfficeResponse(String strClientCode, String strRefNo)
    {
        try
        {
            // Escape turns markup characters into entities, e.g. "A&B" becomes "A&amp;B". The
            // result is two sibling elements with no root.
            return "<ClientCode>" + SecurityElement.Escape(strClientCode) + "</ClientCode>" + "<RefrenceNo>" + SecurityElement.Escape(strRefNo) + "</RefrenceNo>";
        }
        catch (Exception ex)
        {
            FT.LogWriter.WriteLog("PaymentGateway_BackOfficePage", "BackOfficeResponse", ex.Message, "PG");
            // Callers get an empty string on failure, after only the message is logged.
            return "";
        }
    }
}
